/*
 * Scores a page-number-in-footer task for a Word document read through the Open XML SDK. The
 * rule's fields are loaded, and the requested page-number format is mapped to a field-code string.
 * Then the required section's footer of each listed type is read as lowercase XML text and
 * searched for that code and, when a prefix is set, for the wrapped prefix text. A match in any
 * one listed footer type earns the score held in fltScor. Otherwise, and on any exception, an
 * error is written and zero is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using PtWord = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Windows.Forms;
using System.Collections;
using System.Management;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 頁尾頁碼評分
        /// </summary>
        /// <param name="wd">Word物件</param>
        /// <param name="r">評分規則</param>
        /// <returns>分數</returns>
        float Yemian_Yema(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing rule is reported and scored zero before getruler runs, so no rule field is
            // read.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0F;
            }

            // getruler(r) runs first, and the fields strNew2, strNew3, strOld and strStar are read
            // only after this call.
            getruler(r);
            bool bl_Switch = false;

            // The two arrays are parallel: a value found in strSplit is replaced by the entry at
            // the same index in strFltFieldCode, and several indexes share one code.
            string[] strSplit = { StringResources.Texts.e8Z2cyNK3(34048), StringResources.Texts.e8Z2cyNK3(34062), StringResources.Texts.e8Z2cyNK3(34076), StringResources.Texts.e8Z2cyNK3(34090), StringResources.Texts.e8Z2cyNK3(34110), StringResources.Texts.e8Z2cyNK3(34130), StringResources.Texts.e8Z2cyNK3(34150), StringResources.Texts.e8Z2cyNK3(34158), StringResources.Texts.e8Z2cyNK3(34168), StringResources.Texts.e8Z2cyNK3(34176) };
            string[] strFltFieldCode = { StringResources.Texts.e8Z2cyNK3(9320), StringResources.Texts.e8Z2cyNK3(29634), StringResources.Texts.e8Z2cyNK3(9332), StringResources.Texts.e8Z2cyNK3(34184), StringResources.Texts.e8Z2cyNK3(34184), StringResources.Texts.e8Z2cyNK3(34184), StringResources.Texts.e8Z2cyNK3(29634), StringResources.Texts.e8Z2cyNK3(34194), StringResources.Texts.e8Z2cyNK3(34224), StringResources.Texts.e8Z2cyNK3(34260) };

            // 將規則中的頁碼格式轉換為對應的欄位代碼
            for (int intNewCount = 0; intNewCount < strSplit.Length; intNewCount = intNewCount + 1)
            {
                // Both sides are trimmed before comparing; with no match strNew2 keeps its rule
                // value and is searched for as written.
                if (strSplit[intNewCount].Trim() == strNew2.ToString().Trim())
                {
                    strNew2 = strFltFieldCode[intNewCount].ToString();
                    break;
                }
            }

            // int.Parse of a non-numeric section number throws inside this try, so it ends in the
            // catch with zero. If the document has fewer sections than that number, nothing is
            // checked, bl_Switch stays false and the error path runs.
            try
            {
                // 取得文書物件的Section結構
                List<SectionProperties> smc = GetSectionPropertiesCollectionInDoc(wd);

                // 節數需達到指定的Section
                if (smc.Count >= int.Parse(strNew3.ToString()))
                {
                    MainDocumentPart main = wd.MainDocumentPart;
                    if (main != null)
                    {
                        DocumentSettingsPart settingsPart = main.DocumentSettingsPart;
                        if (settingsPart != null)
                        {
                            Settings settings = settingsPart.Settings;
                            if (settings != null)
                            {
                                // 判斷Word body中是否採用奇偶頁不同
                                bool bl_WordPercentage = false;
                                IEnumerable<EvenAndOddHeaders> oehs = settings.Elements<EvenAndOddHeaders>();
                                // The flag that the footer lookup receives is set when settings
                                // hold an EvenAndOddHeaders element that is on (no value, or true).
                                if (oehs != null && oehs.Count() > 0)
                                {
                                    bl_WordPercentage = oehs.Any(e => e.Val == null || e.Val.Value);
                                }

                                // 取得相關參數將頁尾類型拆解
                                string[] strPageFooterArray = strOld.ToString().Split('|');

                                // strOld is split on '|', so a value such as "A|B" checks two
                                // footer types; a type with no reference or no id is skipped.
                                for (int intCount3 = 0; intCount3 < strPageFooterArray.Length; intCount3 = intCount3 + 1)
                                {
                                    string strHeaderOrFooter = strPageFooterArray[intCount3];

                                    // 取得指定Section中指定類型的FooterReference
                                    FooterReference fr = GetAppointedTypeFooterReferenceInAppointedSection(smc, int.Parse(strNew3.ToString()), strHeaderOrFooter, bl_WordPercentage);
                                    if (fr == null || fr.Id == null)
                                    {
                                        continue;
                                    }

                                    Footer f;
                                    // Only an id unequal to that resource string is resolved to a
                                    // FooterPart. Otherwise an empty Footer is used, whose text is
                                    // empty, so it cannot match.
                                    if (fr.Id.ToString() != StringResources.Texts.e8Z2cyNK3(3590))
                                    {
                                        // 取得FooterPart，並將物件轉換為Footer
                                        string strID = fr.Id.Value;
                                        f = (main.GetPartById(strID) as FooterPart).Footer;
                                    }
                                    else
                                    {
                                        f = new Footer();
                                    }

                                    if (f == null)
                                    {
                                        continue;
                                    }

                                    // Removing the "<w:t>" opening tags and lowercasing makes the
                                    // search case-insensitive over the raw XML, including field
                                    // instruction text.
                                    string strFooterText = f.InnerXml.Replace("<w:t>", "").ToLower();

                                    // When a prefix is set, the footer needs both the field code
                                    // and the lowercased prefix placed between the two resource
                                    // strings.
                                    if (strStar != null && strStar.ToString() != "")
                                    {
                                        // 頁尾需同時包含頁碼欄位及指定文字
                                        if (strFooterText.Contains(strNew2.ToString().ToLower()) && strFooterText.Contains(StringResources.Texts.e8Z2cyNK3(34276) + strStar.ToString().ToLower() + StringResources.Texts.e8Z2cyNK3(34290)))
                                        {
                                            bl_Switch = true;
                                        }
                                    }
                                    else if (strFooterText.Contains(strNew2.ToString().ToLower()))
                                    {
                                        bl_Switch = true;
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
                return 0F;
            }

            // bl_Switch is only ever set to true, never reset, so one matching footer type is
            // enough to score.
            if (!bl_Switch)
            {
                WriteError(strBackError, strError);
                return 0F;
            }

            return fltScor;
        }
    }
}
