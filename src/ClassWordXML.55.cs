using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        public float CheckAppointedTypeFooterReferenceJustification(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    return 0f;
                }
                getruler(r);
                string[] array = (string[])SplitText(strNew2, new char[] { '|' });
                for (int num = 0; num < array.Length; num++)
                {
                    string footerType = array[num];
                    FooterPart footerPart = (FooterPart)FindSectionFooterPart(wd, ParseInt(strNew1), footerType);
                    if (footerPart == null || GetFooter(footerPart) == null)
                    {
                        continue;
                    }
                    Footer footer = (Footer)GetFooter(footerPart);
                    if (StringNotEquals(strStar, "") && strStar != null)
                    {
                        if (GetInnerText(footer) == null)
                        {
                            continue;
                        }
                        if (ContainsText(ReplaceText(ToLowerText(GetInnerText(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strStar), RgxPattern._Punctuation, ""))
                            && ContainsText(ReplaceText(ToLowerText(GetFooterJustification(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strNew3), RgxPattern._Punctuation, "")))
                        {
                            flag = true;
                        }
                    }
                    else if (ContainsText(ReplaceText(ToLowerText(GetFooterJustification(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strNew3), RgxPattern._Punctuation, "")))
                    {
                        flag = true;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        public float CheckAppointedSectionFooterReferenceStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    return 0f;
                }
                getruler(r);
                string[] array = (string[])SplitText(strNew3, new char[] { '|' });
                List<SectionProperties> list = GetSectionPropertiesCollectionInDoc(wd);
                object obj_sections = list;
                if (obj_sections != null && GetSectionPropertiesCount(list) >= ParseInt(strNew1))
                {
                    MainDocumentPart mainDocumentPart = (MainDocumentPart)GetMainDocumentPart(wd);
                    object obj_mainDocumentPart = mainDocumentPart;
                    if (obj_mainDocumentPart != null)
                    {
                        DocumentSettingsPart documentSettingsPart = (DocumentSettingsPart)GetMainDocumentSettingsPart(mainDocumentPart);
                        object obj_documentSettingsPart = documentSettingsPart;
                        if (obj_documentSettingsPart != null)
                        {
                            Settings settings = (Settings)GetDocumentSettings(documentSettingsPart);
                            object obj_settings = settings;
                            if (obj_settings != null)
                            {
                                bool enablesOddHeaderAndEvenHeader = false;
                                IEnumerable<EvenAndOddHeaders> enumerable = settings.Elements<EvenAndOddHeaders>();
                                if (enumerable != null && enumerable.Count() > 0)
                                {
                                    enablesOddHeaderAndEvenHeader = true;
                                }
                                FooterReference appointedTypeFooterReferenceInAppointedSection = GetAppointedTypeFooterReferenceInAppointedSection(list, ParseInt(strNew1), strNew2, enablesOddHeaderAndEvenHeader);
                                object obj_appointedTypeFooterReferenceInAppointedSection = appointedTypeFooterReferenceInAppointedSection;
                                if (obj_appointedTypeFooterReferenceInAppointedSection != null && GetHeaderFooterReferenceId(appointedTypeFooterReferenceInAppointedSection) != null && !StringEquals(((OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(appointedTypeFooterReferenceInAppointedSection)).Value, string.Empty))
                                {
                                    FooterPart footerPart = FindPartById(mainDocumentPart, ((OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(appointedTypeFooterReferenceInAppointedSection)).Value) as FooterPart;
                                    object obj_footerPart = footerPart;
                                    if (obj_footerPart != null)
                                    {
                                        Footer footer = (Footer)GetFooter(footerPart);
                                        object obj_ = footer;
                                        if (obj_ != null)
                                        {
                                            IEnumerable<Paragraph> enumerable2 = footer.Elements<Paragraph>();
                                            if (enumerable2 != null && enumerable2.Count() >= 1)
                                            {
                                                Paragraph paragraph = enumerable2.FirstOrDefault<Paragraph>();
                                                PositionalTab currentAbsolutePositionTab = new PositionalTab();
                                                List<OpenXmlElement> appointedSlidePartElementListParagraph = new List<OpenXmlElement>();
                                                GetAppointedSlidePartElementListParagraph(paragraph, ref appointedSlidePartElementListParagraph, currentAbsolutePositionTab);
                                                if (GetOpenXmlElementCount(appointedSlidePartElementListParagraph) == array.Length)
                                                {
                                                    int var_vartemp = 0;
                                                    using (List<OpenXmlElement>.Enumerator enumerator2 = appointedSlidePartElementListParagraph.GetEnumerator())
                                                    {
                                                        while (enumerator2.MoveNext())
                                                        {
                                                            OpenXmlElement var_openxmlelement = enumerator2.Current;
                                                            PositionalTab var_positionTab = (PositionalTab)var_openxmlelement;
                                                            if (var_positionTab.Alignment == null)
                                                            {
                                                                continue;
                                                            }
                                                            AbsolutePositionTabAlignmentValues var_alignTemp = var_positionTab.Alignment.Value;
                                                            if (StringEquals(var_alignTemp.ToString(), array[var_vartemp]))
                                                            {
                                                                var_vartemp++;
                                                            }
                                                        }
                                                    }
                                                    if (var_vartemp == array.Length)
                                                    {
                                                        flag = true;
                                                    }
                                                }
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
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        public float CheckAppointedSectionHeaderReferenceStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    return 0f;
                }
                getruler(r);
                string[] array = (string[])SplitText(strNew3, new char[] { '|' });
                List<SectionProperties> list = GetSectionPropertiesCollectionInDoc(wd);
                object obj_sections = list;
                if (obj_sections != null && GetSectionPropertiesCount(list) >= ParseInt(strNew1))
                {
                    MainDocumentPart mainDocumentPart = (MainDocumentPart)GetMainDocumentPart(wd);
                    object obj_mainDocumentPart = mainDocumentPart;
                    if (obj_mainDocumentPart != null)
                    {
                        DocumentSettingsPart documentSettingsPart = (DocumentSettingsPart)GetMainDocumentSettingsPart(mainDocumentPart);
                        object obj_documentSettingsPart = documentSettingsPart;
                        if (obj_documentSettingsPart != null)
                        {
                            Settings settings = (Settings)GetDocumentSettings(documentSettingsPart);
                            object obj_settings = settings;
                            if (obj_settings != null)
                            {
                                bool enablesOddHeaderAndEvenHeader = false;
                                IEnumerable<EvenAndOddHeaders> enumerable = settings.Elements<EvenAndOddHeaders>();
                                if (enumerable != null && enumerable.Count() > 0)
                                {
                                    enablesOddHeaderAndEvenHeader = true;
                                }
                                HeaderReference appointedTypeHeaderReferenceInAppointedSection = GetAppointedTypeHeaderReferenceInAppointedSection(list, ParseInt(strNew1), strNew2, enablesOddHeaderAndEvenHeader);
                                object obj_appointedTypeHeaderReferenceInAppointedSection = appointedTypeHeaderReferenceInAppointedSection;
                                if (obj_appointedTypeHeaderReferenceInAppointedSection != null && GetHeaderFooterReferenceId(appointedTypeHeaderReferenceInAppointedSection) != null && !StringEquals(((OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(appointedTypeHeaderReferenceInAppointedSection)).Value, string.Empty))
                                {
                                    HeaderPart headerPart = FindPartById(mainDocumentPart, ((OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(appointedTypeHeaderReferenceInAppointedSection)).Value) as HeaderPart;
                                    object obj_headerPart = headerPart;
                                    if (obj_headerPart != null)
                                    {
                                        Header header = (Header)GetHeader(headerPart);
                                        object obj_header = header;
                                        if (obj_header != null)
                                        {
                                            IEnumerable<Paragraph> enumerable2 = header.Elements<Paragraph>();
                                            if (enumerable2 != null && enumerable2.Count() >= 1)
                                            {
                                                Paragraph paragraph = enumerable2.FirstOrDefault<Paragraph>();
                                                PositionalTab currentAbsolutePositionTab = new PositionalTab();
                                                List<OpenXmlElement> appointedSlidePartElementListParagraph = new List<OpenXmlElement>();
                                                GetAppointedSlidePartElementListParagraph(paragraph, ref appointedSlidePartElementListParagraph, currentAbsolutePositionTab);
                                                if (GetOpenXmlElementCount(appointedSlidePartElementListParagraph) == array.Length)
                                                {
                                                    int var_vartemp = 0;
                                                    using (List<OpenXmlElement>.Enumerator enumerator = appointedSlidePartElementListParagraph.GetEnumerator())
                                                    {
                                                        while (enumerator.MoveNext())
                                                        {
                                                            OpenXmlElement openXmlElement = enumerator.Current;
                                                            PositionalTab var_positionTab = (PositionalTab)openXmlElement;
                                                            if (var_positionTab.Alignment == null)
                                                            {
                                                                continue;
                                                            }
                                                            AbsolutePositionTabAlignmentValues var_alignTemp = var_positionTab.Alignment.Value;
                                                            if (StringEquals(var_alignTemp.ToString(), array[var_vartemp]))
                                                            {
                                                                var_vartemp++;
                                                            }
                                                        }
                                                    }
                                                    if (var_vartemp == array.Length)
                                                    {
                                                        flag = true;
                                                    }
                                                }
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
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        public float CheckPageMarginGutter(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    return 0f;
                }
                getruler(r);
                IEnumerable<PageMargin> enumerable = null;
                SectionProperties sectionProperties;
                if (StringNotEquals(strStar, ""))
                {
                    sectionProperties = (SectionProperties)FindSectionPropertiesByIndex(wd, ParseInt(strStar) - 1);
                }
                else
                {
                    sectionProperties = (SectionProperties)FindFinalSectionProperties(wd);
                }
                if (sectionProperties != null)
                {
                    enumerable = sectionProperties.Elements<PageMargin>();
                }
                if (enumerable != null && enumerable.Count() >= 1)
                {
                    PageMargin pageMargin = enumerable.FirstOrDefault<PageMargin>();
                    if (pageMargin != null && pageMargin.Gutter != null)
                    {
                        double num = Math.Round((double)pageMargin.Gutter.Value / 567.0, 1);
                        int num2 = ParseInt(strOld);
                        if (num2 == 0)
                        {
                            if (Math.Abs(num - ParseDouble(strNew1)) < 1E-05)
                            {
                                flag = true;
                            }
                        }
                        else if (num2 == 1)
                        {
                            if (num > ParseDouble(strNew1))
                            {
                                flag = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
    }
}
