/*
 * Checks whether the character spacing of selected text in a Word document meets a comparison, and
 * awards a score when it does. The rule object is passed to getruler first; after that, fields
 * such as strNew1, strNew2, strNew3, strOld and strStar drive the test, and fltScor supplies the
 * score. For each index listed in strNew2, the spacing is read from the run itself or, when the
 * run has none, from the run properties of its paragraph style. An exception or a failed
 * comparison logs through WriteError and yields 0.
 */
using System;
using System.IO.Compression;
using System.Data.SqlClient;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 英(半)文字句間距
        /// <summary>
        /// Returns fltScor when a checked spacing satisfies the rule and 0 otherwise; a null rule
        /// returns 0 without logging anything.
        /// </summary>
        private float Wenben_Wenzijianju(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless a comparison below succeeds; after the loop it alone decides
            // between fltScor and 0.
            bool ans = false;
            if (r == null)
            {
                return 0f;
            }
            // The fields read below are used only after this call, so it must come before the
            // split and the comparisons.
            getruler(r);
            try
            {
                // strNew2 is a '|' separated list of integers; for example "0|2" checks the
                // occurrences at indexes 0 and 2. An empty value splits into one empty string,
                // which makes Convert.ToInt32 throw and lands in the catch.
                string[] strNewArray = strNew2.ToString().Split('|');
                for (int i = 0; i < strNewArray.Length; i++)
                {
                    string strChar = strNewArray[i];
                    RunProperties rp = (RunProperties)FindRunPropertiesByText(wd, strNew1, Convert.ToInt32(strChar));
                    // A missing run ends the search for all remaining indexes and leaves ans as it
                    // was.
                    if (rp == null)
                    {
                        break;
                    }

                    // Run-level spacing takes priority; the style fallback below is reached only
                    // when the run has no Spacing element.
                    if (rp.Spacing != null)
                    {
                        //文字本身的字距
                        bool stop = false;
                        string strType = (string)strNew3;
                        // strNew3 selects a positive or a negative comparison by matching one of
                        // two table strings; any other value leaves ans false for this run.
                        if (strType == StringTable.Strings.Decrypt(57932))
                        {
                            // strOld picks the operator: 0 equal, 1 greater, 2 less, 3 greater or
                            // equal, 4 less or equal. Other numbers match nothing.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0://等於
                                    // Spacing values are in twentieths of a point, so strStar is
                                    // scaled by 20. With strStar "1.5" the target is 30, and
                                    // equality also accepts Math.Round(1.5 * 20 * 28.25) = 848.
                                    if (rp.Spacing.Val.Value == Convert.ToDouble(strStar) * 20
                                        || rp.Spacing.Val.Value == Math.Round(Convert.ToDouble(strStar) * 20 * 28.25))
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 1://大於
                                    if (rp.Spacing.Val.Value > Convert.ToDouble(strStar) * 20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 2://小於
                                    if (rp.Spacing.Val.Value < Convert.ToDouble(strStar) * 20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 3://大於等於
                                    if (rp.Spacing.Val.Value >= Convert.ToDouble(strStar) * 20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 4://小於等於
                                    if (rp.Spacing.Val.Value <= Convert.ToDouble(strStar) * 20)
                                    {
                                        ans = true;
                                    }
                                    stop = ans;
                                    break;
                            }
                        }
                        else if (strType == StringTable.Strings.Decrypt(57940))
                        {
                            // The negative branch mirrors the positive one, multiplies the
                            // threshold by -20 and adds case 5.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0://負等於
                                    // For strStar "2" the target is -40, or Math.Round(2 * -20 *
                                    // 28.25) = -1130.
                                    if (rp.Spacing.Val.Value == Convert.ToDouble(strStar) * -20
                                        || rp.Spacing.Val.Value == Math.Round(Convert.ToDouble(strStar) * -20 * 28.25))
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 1://負大於
                                    if (rp.Spacing.Val.Value > Convert.ToDouble(strStar) * -20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 2://負小於
                                    if (rp.Spacing.Val.Value < Convert.ToDouble(strStar) * -20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 3://負大於等於
                                    if (rp.Spacing.Val.Value >= Convert.ToDouble(strStar) * -20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                case 4://負小於等於
                                    if (rp.Spacing.Val.Value <= Convert.ToDouble(strStar) * -20)
                                    {
                                        ans = true;
                                    }
                                    break;
                                // Case 5 ignores strStar and passes for any negative spacing.
                                case 5://小於零
                                    if (Convert.ToDouble(rp.Spacing.Val.Value) < 0)
                                    {
                                        ans = true;
                                    }
                                    break;
                            }
                        }

                        // A match stops the scan, while a miss moves on to the next index. With
                        // run-level spacing, any listed occurrence can therefore earn the score.
                        if (ans || stop)
                        {
                            break;
                        }
                        continue;
                    }

                    //段落樣式的字距
                    ParagraphProperties pp = (ParagraphProperties)FindParagraphPropertiesByText(wd, strNew1, Convert.ToInt32(strChar));
                    // Without a paragraph style id there is nothing to fall back on, so this index
                    // is skipped rather than failing the rule.
                    if (pp == null || pp.ParagraphStyleId == null || pp.ParagraphStyleId.Val == null)
                    {
                        continue;
                    }
                    // The style is looked up by its id, and its run properties supply the spacing
                    // when the run itself has none.
                    StyleRunProperties srp = (StyleRunProperties)FindStyleFontRunProperties(wd, pp.ParagraphStyleId.Val.Value);
                    if (srp == null || srp.Spacing == null)
                    {
                        continue;
                    }

                    // Applies the same positive and negative comparisons as the run branch to the
                    // style's spacing value.
                    string strStyleType = (string)strNew3;
                    if (strStyleType == StringTable.Strings.Decrypt(57932))
                    {
                        switch (Convert.ToInt32(strOld))
                        {
                            case 0://等於
                                if (srp.Spacing.Val.Value == Convert.ToDouble(strStar) * 20
                                    || srp.Spacing.Val.Value == Math.Round(Convert.ToDouble(strStar) * 20 * 28.25))
                                {
                                    ans = true;
                                }
                                break;
                            case 1://大於
                                if (srp.Spacing.Val.Value > Convert.ToDouble(strStar) * 20)
                                {
                                    ans = true;
                                }
                                break;
                            case 2://小於
                                if (srp.Spacing.Val.Value < Convert.ToDouble(strStar) * 20)
                                {
                                    ans = true;
                                }
                                break;
                            case 3://大於等於
                                if (srp.Spacing.Val.Value >= Convert.ToDouble(strStar) * 20)
                                {
                                    ans = true;
                                }
                                break;
                            case 4://小於等於
                                if (srp.Spacing.Val.Value <= Convert.ToDouble(strStar) * 20)
                                {
                                    ans = true;
                                }
                                break;
                        }
                    }
                    else if (strStyleType == StringTable.Strings.Decrypt(57940))
                    {
                        switch (Convert.ToInt32(strOld))
                        {
                            case 0://負等於
                                if (srp.Spacing.Val.Value == Convert.ToDouble(strStar) * -20
                                    || srp.Spacing.Val.Value == Math.Round(Convert.ToDouble(strStar) * -20 * 28.25))
                                {
                                    ans = true;
                                }
                                break;
                            case 1://負大於
                                if (srp.Spacing.Val.Value > Convert.ToDouble(strStar) * -20)
                                {
                                    ans = true;
                                }
                                break;
                            case 2://負小於
                                if (srp.Spacing.Val.Value < Convert.ToDouble(strStar) * -20)
                                {
                                    ans = true;
                                }
                                break;
                            case 3://負大於等於
                                if (srp.Spacing.Val.Value >= Convert.ToDouble(strStar) * -20)
                                {
                                    ans = true;
                                }
                                break;
                            case 4://負小於等於
                                if (srp.Spacing.Val.Value <= Convert.ToDouble(strStar) * -20)
                                {
                                    ans = true;
                                }
                                break;
                            // As in the run branch, case 5 passes for any negative style spacing
                            // regardless of strStar.
                            case 5://小於零
                                if (Convert.ToDouble(srp.Spacing.Val.Value) < 0)
                                {
                                    ans = true;
                                }
                                break;
                        }
                    }
                    // Once a style's spacing has been compared, the loop ends whether or not it
                    // matched, so later indexes are never examined.
                    break;
                }
            }
            catch
            {
                // Any exception, such as a non-numeric strStar, strOld or index, or a Spacing
                // element without a value, is logged the same way as a failed check.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Reached when no comparison succeeded, including when the very first run was not
            // found.
            if (!ans)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Only a successful comparison reaches this point, and the stored fltScor is returned
            // unchanged.
            return fltScor;
        }
        #endregion
    }
}
