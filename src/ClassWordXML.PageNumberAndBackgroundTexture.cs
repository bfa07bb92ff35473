/*
 * Scores two Word checks on an Open XML package. The first asks whether a chosen section's footer
 * holds the expected page-number text. The second asks whether the document background uses an
 * expected VML fill title or fill colors. Each public method takes a WordprocessingDocument and a
 * Word_ScorePoint and calls getruler on the score point before reading the shared rule fields
 * (strNew1, strNew2, strNew3, strOld, strStar). A match returns fltScor; a missing element, a
 * mismatch or an exception calls WriteError with strBackError and strError and returns 0.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
namespace GalneRa
{
    //word处理公共类
    internal partial class ClassWordXML
    {
        #region 检查指定节页脚中引用中是否含有页码
        /// <summary>
        /// strNew1 is the section number, strNew2 is the footer reference type passed on to
        /// GetAppointedTypeFooterReferenceInAppointedSection, and strOld and strNew3 are the texts
        /// to look for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSectionFooterReferenceIsShowPageNum(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless a footer text check passes; it alone decides between fltScor and
            // 0.
            bool b = false;
            try
            {
                // A null score point returns 0 at once, without calling WriteError.
                if (r == null)
                {
                    return 0.0f;
                }
                getruler(r);
                List<SectionProperties> lsSectionProperties = GetSectionPropertiesCollectionInDoc(wd);
                // The document must have at least as many sections as the number in strNew1; for
                // example, "3" needs three or more SectionProperties, or the check fails.
                if (lsSectionProperties.Count >= ParseInt(strNew1))
                {
                    MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart != null)
                    {
                        DocumentSettingsPart dsPart = mainPart.DocumentSettingsPart;
                        if (dsPart != null)
                        {
                            Settings setting = dsPart.Settings;
                            if (setting != null)
                            {
                                bool isTrue = false;
                                // The even-and-odd-headers setting is passed to the footer lookup
                                // so it can pick among the section's footer references.
                                IEnumerable<EvenAndOddHeaders> eh = setting.Elements<EvenAndOddHeaders>();
                                if (eh != null && eh.Count() > 0)
                                {
                                    // An element with no Val counts as on, so a bare
                                    // evenAndOddHeaders element sets isTrue; an explicit false
                                    // value does not.
                                    isTrue = eh.Any(e => e.Val == null || e.Val.Value);
                                }
                                FooterReference fol = GetAppointedTypeFooterReferenceInAppointedSection(lsSectionProperties, ParseInt(strNew1), strNew2, isTrue);
                                if (fol != null && fol.Id != null)
                                {
                                    Footer f = null;
                                    // A reference whose Id is "*" gets a new empty Footer, so the
                                    // text checks below run against empty text.
                                    if ((string)fol.Id == "*")
                                    {
                                        f = new Footer();
                                    }
                                    else
                                    {
                                        string strid = fol.Id.Value;
                                        // If the id does not resolve to a FooterPart, the
                                        // dereference throws; the catch swallows it and b stays
                                        // false, giving 0.
                                        f = (mainPart.GetPartById(strid) as FooterPart).Footer;
                                    }
                                    if (f != null)
                                    {
                                        // strOld of "*" selects the exact-match branch; any other
                                        // value selects the substring search.
                                        if (strOld != "*")
                                        {
                                            // Both the GetInnerText result and the plain InnerText
                                            // have the same fixed table strings and every "*"
                                            // removed, so each form is tested the same way.
                                            string strFieldText = ((string)GetInnerText(f))
                                                .Replace(StringTable.Strings.e8Z2cyNK3(630), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(5708), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10866), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22524), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10812), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10818), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(6004), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22570), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22576), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(5326), "")
                                                .Replace("*", "");
                                            string strInnerText = f.InnerText
                                                .Replace(StringTable.Strings.e8Z2cyNK3(630), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(5708), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10866), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22524), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10812), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(10818), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(6004), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22570), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(22576), "")
                                                .Replace(StringTable.Strings.e8Z2cyNK3(5326), "")
                                                .Replace("*", "");
                                            // Any one of four substring tests passing is enough:
                                            // strOld or strNew3 found in either cleaned text.
                                            if (strFieldText.Contains(strOld) || strFieldText.Contains(strNew3)
                                                || strInnerText.Contains(strOld) || strInnerText.Contains(strNew3))
                                            {
                                                b = true;
                                            }
                                        }
                                        else
                                        {
                                            // Only one table string is removed here, and the rest
                                            // of the footer text must equal strNew3 exactly.
                                            string strTemp = f.InnerText.Replace(StringTable.Strings.e8Z2cyNK3(630), "");
                                            if (strTemp == null || strTemp == strNew3)
                                            {
                                                b = true;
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
            }
            // Exceptions fall through the empty catch to this point, so a thrown error and a
            // mismatch both end in one WriteError call and a score of 0.
            if (!b)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            return fltScor;
        }
        #endregion

        #region 检查指定文档背景是否为指定纹理
        /// <summary>
        /// strNew2 picks the comparison mode, strNew3 is the expected value, and a non-empty
        /// strStar adds a second condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedDocBackGroundIsAppointedTexture(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool b = false;
            try
            {
                if (r == null)
                {
                    return 0.0f;
                }
                getruler(r);
                MainDocumentPart mainPart = wd.MainDocumentPart;
                if (mainPart != null)
                {
                    Document dcoDocument = mainPart.Document;
                    DocumentBackground bg = null;
                    if (dcoDocument != null)
                    {
                        // Only the first DocumentBackground child of the document is read.
                        bg = dcoDocument.GetFirstChild<DocumentBackground>();
                        DocumentFormat.OpenXml.Vml.Background backgroud = null;
                        if (bg != null)
                        {
                            backgroud = bg.Background;
                            string strType = strNew2;
                            // In this mode the VML fill Title is compared; a missing background,
                            // fill or title leaves b false.
                            if (strType == StringTable.Strings.e8Z2cyNK3(6056))
                            {
                                if (backgroud != null && backgroud.Fill != null && backgroud.Fill.Title != null)
                                {
                                    string strTitle = backgroud.Fill.Title.Value;
                                    // When strStar is set, the title must match and the background
                                    // element's namespace prefix must equal strStar.
                                    if (strStar != "" && strStar != null)
                                    {
                                        if (strTitle == strNew3 && backgroud.Prefix == strStar)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (strTitle == strNew3)
                                    {
                                        b = true;
                                    }
                                }
                            }
                            else if (strType == StringTable.Strings.e8Z2cyNK3(6048))
                            {
                                // In this mode the fill colors are compared; the guard checks
                                // Fill.Type, but the value read is Fill.Colors.
                                if (backgroud != null && backgroud.Fill != null && backgroud.Fill.Type != null)
                                {
                                    // If Colors is absent, Value throws here, and the catch below
                                    // scores 0.
                                    string strC = backgroud.Fill.Colors.Value.ToString();
                                    if (strStar != "" && strStar != null)
                                    {
                                        // With strStar set, one table string is removed from both
                                        // sides before the colors are compared, and the
                                        // GetVmlBackgroundFillColor result must also equal strStar
                                        // as text.
                                        if (strC.Replace(StringTable.Strings.e8Z2cyNK3(630), "") == strNew3.Replace(StringTable.Strings.e8Z2cyNK3(630), "")
                                            && GetVmlBackgroundFillColor(backgroud).ToString() == strStar)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (strC == strNew3)
                                    {
                                        // Without strStar, the colors string must equal strNew3
                                        // exactly, with nothing removed.
                                        b = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Unlike the footer check, this catch logs and returns 0 itself instead of falling
                // through to the b test.
                WriteError(strBackError, strError);
                return 0.0f;
            }
            if (!b)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // fltScor is returned only when b was set by one of the matching branches.
            return fltScor;
        }
        #endregion
    }
}
