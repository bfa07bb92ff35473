/*
 * Each method scores one page-layout rule against an open Word document and returns either the
 * rule's score or zero. They all follow one pattern. A null rule logs an error. Otherwise
 * getruler(r) runs, and the instance fields strNew1, strNew2, strOld and fltScor are read as the
 * rule's type and expected values. Any mismatch, unknown type or thrown exception calls WriteError
 * with strBackError and strError, then returns 0. Margins are compared in centimetres rounded to
 * two places, the watermark by counting its text in the document's flat XML, and the other
 * settings by reading PageSetup or Content directly.
 */
using DocumentFormat.OpenXml.Presentation;
using Microsoft.Office.Interop.Word;
using GalneRa;
using GalneRa.Properties;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Management;


namespace GalneRa
{
    internal partial class ClassWord
    {
        private float Yemian_bianju(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r) //页边距
        {
            if (r != null)
            {
                // getruler runs outside the try block, so an exception from it is not caught by
                // this method.
                getruler(r);

                try
                {

                    string str = "";
                    string str1 = "";
                    float flt = 0;
                    string strType = Convert.ToString(this.strNew1);
                    string strValue = Convert.ToString(this.strNew2);
                    // strNew1 names which margin to check, and any other value fails before the
                    // expected value is parsed.
                    if (strType != "上边距" && strType != "下边距" && strType != "左边距" && strType != "右边距")
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // The expected value must carry a unit. 厘米 is stripped and the number is used
                    // as it stands, while 磅 is converted to centimetres at 28.35 points each. For
                    // example, "72磅" becomes 72 / 28.35 = 2.5397, stored as "2.54".
                    str = strValue.Replace("厘米", "");
                    if (str.Length < strValue.Length)
                    {
                        // str1 only flags that a unit was recognised; its text is not read later.
                        str1 = "磅";
                    }
                    if (str == strValue)
                    {
                        str = strValue.Replace("磅", "");
                        if (str.Length < strValue.Length)
                        {
                            double num2 = Convert.ToDouble(str) / 28.35;
                            str = num2.ToString("0.00");
                            str1 = "磅";
                        }
                    }
                    // A value with no unit, such as "2.54", leaves str1 empty and fails; a value
                    // that is only a unit leaves str empty and fails.
                    if (str == "" || str1 == "")
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // PageSetup margins are in points, so each is divided by the same 28.35 factor
                    // to get centimetres.
                    double num;
                    if (strType == "上边距")
                    {
                        num = doc.PageSetup.TopMargin / 28.35;
                    }
                    else if (strType == "下边距")
                    {
                        num = doc.PageSetup.BottomMargin / 28.35;
                    }
                    else if (strType == "左边距")
                    {
                        num = doc.PageSetup.LeftMargin / 28.35;
                    }
                    else
                    {
                        num = doc.PageSetup.RightMargin / 28.35;
                    }
                    if (Convert.ToDouble(num.ToString("0.00")) == Convert.ToDouble(str))
                    {
                        flt = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        flt = 0f;
                    }
                    return flt;
                }
                catch (Exception)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                }
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
            }
            // Reached after a null rule or a caught exception, and both score zero.
            return 0f;
        }

        private float Yemian_ShuiYing(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r) //水印
        {
            if (r != null)
            {
                getruler(r);
                try
                {
                    // strOld must name the text watermark kind; strNew1 is the watermark text and
                    // strNew2 the expected number of occurrences.
                    if (Convert.ToString(this.strOld) != "文字水印")
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    int num2 = 0;
                    // The search runs on the document's flat Open XML string, not on its object
                    // model.
                    string xml = doc.WordOpenXML.ToString();
                    int num = xml.IndexOf("<w:body/>");
                    // The window starts 9 characters after the first "<w:body/>", just past that
                    // tag, and ends at the first level-0 list marker. If that marker is absent,
                    // Substring gets a length of -1, throws, and the catch scores zero.
                    xml = xml.Substring(num + 9, xml.Length - num - 9);
                    xml = xml.Substring(0, xml.IndexOf("<w:ilvl w:val=\"0\"/>"));
                    string st1 = Convert.ToString(this.strNew1);
                    // Counts non-overlapping matches by cutting the string just past each one, so
                    // "AB" in "ABAB" counts 2. An empty strNew1 skips the loop and leaves the
                    // count at 0.
                    while (st1.Length > 0 && xml.Contains(st1))
                    {
                        num2 += 1;
                        num = xml.IndexOf(st1);
                        xml = xml.Substring(num + st1.Length, xml.Length - num - st1.Length);
                    }
                    // strNew2 must parse as an integer; otherwise ToInt32 throws and the catch
                    // scores zero.
                    if (num2 != Convert.ToInt32(this.strNew2))
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    return this.fltScor;
                }
                catch (Exception)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
            }
            return 0f;
        }

        private float Yemian_WordRowcle(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r) //行距
        {
            if (r != null)
            {
                getruler(r);

                try
                {
                    float single1 = 0;
                    // Each check runs only when its expected value is non-empty, so with both
                    // empty the full score is returned.
                    if (Convert.ToString(this.strNew1) != "")
                    {
                        single1 = doc.PageSetup.LinesPage;
                        // The comparison is done as text: expected "44" matches 44f, but "44.0"
                        // does not.
                        if (single1.ToString() != Convert.ToString(this.strNew1))
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                    }
                    if (Convert.ToString(this.strNew2) != "")
                    {
                        // The same text comparison applies to characters per line, checked against
                        // strNew2.
                        single1 = doc.PageSetup.CharsLine;
                        if (single1.ToString() != Convert.ToString(this.strNew2))
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                    }
                    return this.fltScor;
                }
                catch (Exception)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                }
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
            }
            return 0f;
        }

        private float Yemian_BanShiwzfx(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r) //文字方向
        {
            if (r != null)
            {
                getruler(r);

                try
                {
                    Microsoft.Office.Interop.Word.WdTextOrientation wdTextOrientation;
                    string strType = Convert.ToString(this.strNew1);
                    // Only 0度 and 90度 are accepted, mapped to horizontal and upward orientation of
                    // the whole document content.
                    if (strType != "0度" && strType != "90度")
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    if (strType == "0度")
                    {
                        wdTextOrientation = doc.Content.Orientation;
                        // The enum is compared through its member name, so only this exact member
                        // passes.
                        if (wdTextOrientation.ToString() != "wdTextOrientationHorizontal")
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                    }
                    if (strType == "90度")
                    {
                        wdTextOrientation = doc.Content.Orientation;
                        if (wdTextOrientation.ToString() != "wdTextOrientationUpward")
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                    }
                    return this.fltScor;
                }
                catch (Exception)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                }
               
            }
            
            else
            { 

                this.WriteError((string)this.strBackError, (string)this.strError);
            }
                return 0f;
        }

        private float Yemian_BanShiymyj(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r) //页眉页脚
        {
            if (r != null)
            {
                getruler(r);
                try
                {
                    string strType = Convert.ToString(this.strNew1);
                    // strNew1 chooses which header/footer option must be switched on.
                    if (strType != "首页不同" && strType != "奇偶页不同")
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // Word reports an enabled option as -1 (True in its object model), so a value
                    // of zero or more counts as not set and fails.
                    if (strType == "首页不同" && doc.PageSetup.DifferentFirstPageHeaderFooter >= 0)
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // The odd/even option uses the same -1 rule as the first-page check above.
                    if (strType == "奇偶页不同" && doc.PageSetup.OddAndEvenPagesHeaderFooter >= 0)
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    return this.fltScor;
                }
                catch (Exception)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                }
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
            }
            return 0f;
        }
    }
}
