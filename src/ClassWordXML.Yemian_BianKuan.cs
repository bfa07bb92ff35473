/*
 * Scores one page-border item by reading the border elements of the first page-borders element in
 * the section properties returned by GetFinalSectionProperties. Each border is tested against the
 * expected settings in the class fields strOld, strNew1, strNew2, strNew3 and strStar, which are
 * read only after getruler(r) has been called. For each border the checks run in a fixed order:
 * the strOld rule, then width, then colour, then style. The first failed check, any exception, or
 * the lack of any usable border calls WriteError(strBackError, strError) and returns 0. If none of
 * these happens, the method returns fltScor.
 */
#region using
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
#endregion using
namespace GalneRa
{
    /// <summary>
    /// 从word文档提取信息并转成XML
    /// </summary>
    partial class ClassWordXML
    {
        #region    2.获取页面边框
        #region 1.2页面边框类型
        /// <summary>
        /// 获取页面边框
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_BianKuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // fl records whether at least one border element carried a shadow or a Val. It stays
            // false when there are no section properties, no page-borders element, or only empty
            // borders, and the test after the try block then scores zero.
            bool fl = false;
            // y is only ever set to 0 just before a failing return, so every early exit returns 0
            // whether it returns y or the literal.
            float y = 0.0f;
            // kd_uint holds the border size as an unsigned integer. It is compared as decimal
            // text, so a size of 12 matches only the string "12", not "12.0" or " 12".
            uint kd_uint = 0;

            // A null score point is logged and scores zero before getruler runs or the document is
            // read.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // This call sits outside the try block, so an exception thrown here reaches the caller
            // instead of being turned into a zero score by the catch below.
            getruler(r);
            try
            {
                // The direct cast throws if GetFinalSectionProperties returns an element of
                // another type, and the catch turns that into zero. A null result passes the cast,
                // skips the whole check and leaves fl false.
                SectionProperties sectPr1 = (SectionProperties)GetFinalSectionProperties(wd);
                if (sectPr1 != null)
                {
                    // Only the first PageBorders child is examined, and any further ones are
                    // ignored. With none, the loop below never runs and the item scores zero.
                    IEnumerable<PageBorders> lpps1 = sectPr1.Elements<PageBorders>();
                    if (lpps1 != null && lpps1.Count() >= 1)
                    {
                        // Each BorderType child (in Open XML the top, left, bottom and right page
                        // borders derive from it) goes through every check in turn. A border
                        // passes only if no branch below returns.
                        foreach (BorderType lpp1 in lpps1.FirstOrDefault().Elements<BorderType>())
                        {
                            // A border with neither a shadow nor a Val counts as absent and is
                            // skipped without setting fl. A border with a shadow but no Val gets
                            // past this test, but any later lpp1.Val.ToString() on it throws and
                            // the catch scores zero.
                            if (GetBorderShadow(lpp1) == null && lpp1.Val == null)
                            {
                                continue;
                            }
                            // Reaching here means a real border exists, which is what the final
                            // !fl test relies on.
                            fl = true;

                            // The strOld rule runs only when strOld is non-blank after trimming.
                            // Each branch compares strOld with one fixed resource string and
                            // applies one condition to this border. A strOld that matches no
                            // branch adds no condition.
                            if (StringNotEquals(TrimString(strOld), ""))
                            {
                                // For this strOld value the border fails if IsOnValue reports its
                                // shadow as on.
                                if (StringEquals(strOld, StringResources.Texts.GetString(30096)))
                                {
                                    if (GetBorderShadow(lpp1) != null && IsOnValue(GetBorderShadow(lpp1)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(34020)))
                                {
                                    // This is the same shadow-must-be-off rule, reached through a
                                    // different strOld value.
                                    if (GetBorderShadow(lpp1) != null && IsOnValue(GetBorderShadow(lpp1)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(30088)))
                                {
                                    // Here the border's Val text must equal one fixed resource
                                    // string exactly, case included. Any other style fails the
                                    // item.
                                    if (StringNotEquals(lpp1.Val.ToString(), StringResources.Texts.GetString(46292)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(9214)))
                                {
                                    // A third strOld value that also requires the shadow to be
                                    // off.
                                    if (GetBorderShadow(lpp1) != null && IsOnValue(GetBorderShadow(lpp1)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(46284)))
                                {
                                    // This works like the Val test above but with a different
                                    // required string.
                                    if (StringNotEquals(lpp1.Val.ToString(), StringResources.Texts.GetString(46374)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(30080)))
                                {
                                    // This is the reverse rule: the shadow must be on, so a border
                                    // whose shadow IsOnValue rejects fails.
                                    if (!IsOnValue(GetBorderShadow(lpp1)))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strOld, StringResources.Texts.GetString(46272)))
                                {
                                    // For this strOld value, strStar decides whether one named
                                    // edge settles the item.
                                    if (StringEquals(strStar, StringResources.Texts.GetString(32800)))
                                    {
                                        // When the edge with this local name carries the required
                                        // Val, fl is set and the loop ends at once. Width, colour
                                        // and style are then skipped for that edge and every edge
                                        // after it. Edges that don't match fall through to the
                                        // remaining checks without failing.
                                        if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46308))
                                            && StringEquals(lpp1.Val.ToString(), StringResources.Texts.GetString(46332)))
                                        {
                                            fl = true;
                                            break;
                                        }
                                    }
                                    else if (StringEquals(strStar, StringResources.Texts.GetString(32810)))
                                    {
                                        // This mirrors the branch above for the other edge name
                                        // strStar can select.
                                        if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46348))
                                            && StringEquals(lpp1.Val.ToString(), StringResources.Texts.GetString(46332)))
                                        {
                                            fl = true;
                                            break;
                                        }
                                    }
                                    else if (StringNotEquals(lpp1.Val.ToString(), StringResources.Texts.GetString(46332)))
                                    {
                                        // When strStar selects neither edge, every non-skipped
                                        // border must carry the required Val, and the first that
                                        // doesn't fails the item.
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                            }

                            //边框宽度
                            if (StringNotEquals(strNew1, ""))
                            {
                                // sizeValues and sizeKeys are parallel arrays: sizeKeys[g] is an
                                // accepted form of the expected width, and sizeValues[g] is the
                                // text the border size must equal. Both are rebuilt for every
                                // border.
                                string[] sizeValues = {
                                    StringResources.Texts.GetString(8884), StringResources.Texts.GetString(8830), StringResources.Texts.GetString(4084),
                                    StringResources.Texts.GetString(20492), StringResources.Texts.GetString(29710), StringResources.Texts.GetString(21694),
                                    StringResources.Texts.GetString(22256), StringResources.Texts.GetString(29750), StringResources.Texts.GetString(29758),
                                    StringResources.Texts.GetString(44500), StringResources.Texts.GetString(20498), StringResources.Texts.GetString(30724)
                                };
                                string[] sizeKeys = {
                                    StringResources.Texts.GetString(46390), StringResources.Texts.GetString(46404), StringResources.Texts.GetString(46416),
                                    StringResources.Texts.GetString(46430), StringResources.Texts.GetString(46438), StringResources.Texts.GetString(46450),
                                    StringResources.Texts.GetString(46464), StringResources.Texts.GetString(46472), StringResources.Texts.GetString(46484),
                                    StringResources.Texts.GetString(46492), StringResources.Texts.GetString(46502), StringResources.Texts.GetString(46512)
                                };
                                // The loop has no break, so each key is tested against the current
                                // strNew1, including after a replacement. strNew1 is class state
                                // overwritten in place, so later borders and later calls see the
                                // mapped value. For example, if strNew1 equals sizeKeys[3] it
                                // becomes sizeValues[3], and a border of size 12 passes only if
                                // sizeValues[3] is the text "12". Input matching no key is
                                // compared unchanged.
                                for (int g = 0; g < 12; g++)
                                {
                                    if (StringEquals(sizeKeys[g], strNew1))
                                    {
                                        strNew1 = sizeValues[g];
                                    }
                                }

                                // Under the first strStar value only the edge with this local name
                                // is size-checked, and other edges skip the width test.
                                if (StringEquals(strStar, StringResources.Texts.GetString(32800)))
                                {
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46308)))
                                    {
                                        // The cast and .Value throw if GetBorderSize returns null
                                        // or an object that is not OpenXmlSimpleValue<uint>. The
                                        // catch turns either case into a zero score.
                                        kd_uint = ((OpenXmlSimpleValue<uint>)GetBorderSize(lpp1)).Value;
                                        if (StringNotEquals(kd_uint.ToString(), strNew1.ToString()))
                                        {
                                            WriteError(strBackError, strError);
                                            y = 0.0f;
                                            return y;
                                        }
                                    }
                                }
                                else if (StringEquals(strStar, StringResources.Texts.GetString(32810)))
                                {
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46348)))
                                    {
                                        // This is the same size read and comparison, limited to
                                        // the other edge strStar can select.
                                        kd_uint = ((OpenXmlSimpleValue<uint>)GetBorderSize(lpp1)).Value;
                                        if (StringNotEquals(kd_uint.ToString(), strNew1.ToString()))
                                        {
                                            WriteError(strBackError, strError);
                                            y = 0.0f;
                                            return y;
                                        }
                                    }
                                }
                                else
                                {
                                    // With no edge chosen by strStar, every non-skipped border
                                    // must have exactly the expected size.
                                    kd_uint = ((OpenXmlSimpleValue<uint>)GetBorderSize(lpp1)).Value;
                                    if (StringNotEquals(kd_uint.ToString(), strNew1.ToString()))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                            }

                            //边框颜色
                            if (StringNotEquals(TrimString(strNew2), ""))
                            {
                                // colorValues and colorKeys are parallel, with 36 entries each.
                                // colorKeys[g] is an accepted form of the expected colour, and
                                // colorValues[g] is the text GetBorderColor must produce.
                                string[] colorValues = {
                                    StringResources.Texts.GetString(32044), StringResources.Texts.GetString(23582), StringResources.Texts.GetString(32058),
                                    StringResources.Texts.GetString(32078), StringResources.Texts.GetString(32104), StringResources.Texts.GetString(46522),
                                    StringResources.Texts.GetString(32118), StringResources.Texts.GetString(46542), StringResources.Texts.GetString(32158),
                                    StringResources.Texts.GetString(32178), StringResources.Texts.GetString(32202), StringResources.Texts.GetString(32214),
                                    StringResources.Texts.GetString(46558), StringResources.Texts.GetString(32226), StringResources.Texts.GetString(32242),
                                    StringResources.Texts.GetString(32262), StringResources.Texts.GetString(32284), StringResources.Texts.GetString(32308),
                                    StringResources.Texts.GetString(32334), StringResources.Texts.GetString(32366), StringResources.Texts.GetString(32392),
                                    StringResources.Texts.GetString(32416), StringResources.Texts.GetString(32432), StringResources.Texts.GetString(32452),
                                    StringResources.Texts.GetString(32464), StringResources.Texts.GetString(23548), StringResources.Texts.GetString(32476),
                                    StringResources.Texts.GetString(32488), StringResources.Texts.GetString(32508), StringResources.Texts.GetString(32526),
                                    StringResources.Texts.GetString(32538), StringResources.Texts.GetString(32560), StringResources.Texts.GetString(32576),
                                    StringResources.Texts.GetString(32590), StringResources.Texts.GetString(32994), StringResources.Texts.GetString(32994)
                                };
                                string[] colorKeys = {
                                    StringResources.Texts.GetString(4136), StringResources.Texts.GetString(4168), StringResources.Texts.GetString(4402),
                                    StringResources.Texts.GetString(29254), StringResources.Texts.GetString(4464), StringResources.Texts.GetString(4216),
                                    StringResources.Texts.GetString(4446), StringResources.Texts.GetString(4200), StringResources.Texts.GetString(4428),
                                    StringResources.Texts.GetString(4224), StringResources.Texts.GetString(29264), StringResources.Texts.GetString(4376),
                                    StringResources.Texts.GetString(4208), StringResources.Texts.GetString(29274), StringResources.Texts.GetString(4332),
                                    StringResources.Texts.GetString(4348), StringResources.Texts.GetString(4298), StringResources.Texts.GetString(4384),
                                    StringResources.Texts.GetString(4288), StringResources.Texts.GetString(4306), StringResources.Texts.GetString(4454),
                                    StringResources.Texts.GetString(29282), StringResources.Texts.GetString(29292), StringResources.Texts.GetString(29302),
                                    StringResources.Texts.GetString(4472), StringResources.Texts.GetString(4152), StringResources.Texts.GetString(4322),
                                    StringResources.Texts.GetString(4438), StringResources.Texts.GetString(4280), StringResources.Texts.GetString(4464),
                                    StringResources.Texts.GetString(29312), StringResources.Texts.GetString(4232), StringResources.Texts.GetString(4144),
                                    StringResources.Texts.GetString(4176), StringResources.Texts.GetString(33430), StringResources.Texts.GetString(46272)
                                };
                                // The lookup matches the trimmed strNew2 and stops at the first
                                // hit, so when a key appears more than once the earlier pair wins.
                                // Unmatched input stays as stored, untrimmed. Like strNew1,
                                // strNew2 is overwritten and keeps the mapped value.
                                for (int g = 0; g < 36; g++)
                                {
                                    if (StringEquals(colorKeys[g], TrimString(strNew2)))
                                    {
                                        strNew2 = colorValues[g];
                                        break;
                                    }
                                }

                                // Colour is compared as exact text from
                                // GetBorderColor(lpp1).ToString(). strStar limits the check to one
                                // named edge, as in the width test.
                                if (StringEquals(strStar, StringResources.Texts.GetString(32800)))
                                {
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46308))
                                        && !StringEquals(GetBorderColor(lpp1).ToString(), strNew2.ToString()))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strStar, StringResources.Texts.GetString(32810)))
                                {
                                    // Only the other selectable edge is colour-checked here, and
                                    // all remaining edges pass this step.
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46348))
                                        && !StringEquals(GetBorderColor(lpp1).ToString(), strNew2.ToString()))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (!StringEquals(GetBorderColor(lpp1).ToString(), strNew2.ToString()))
                                {
                                    // When strStar selects no edge, every non-skipped border must
                                    // have the expected colour.
                                    WriteError(strBackError, strError);
                                    y = 0.0f;
                                    return y;
                                }
                            }

                            //边框样式
                            if (StringNotEquals(TrimString(strNew3), ""))
                            {
                                // styleKeys and styleValues are parallel, with 25 entries each.
                                // Note that here the key array is declared before the value array,
                                // the reverse of the width and colour tables.
                                string[] styleKeys = {
                                    StringResources.Texts.GetString(31052), StringResources.Texts.GetString(31062), StringResources.Texts.GetString(31072),
                                    StringResources.Texts.GetString(31084), StringResources.Texts.GetString(31096), StringResources.Texts.GetString(31108),
                                    StringResources.Texts.GetString(31120), StringResources.Texts.GetString(31132), StringResources.Texts.GetString(31142),
                                    StringResources.Texts.GetString(31152), StringResources.Texts.GetString(31166), StringResources.Texts.GetString(31180),
                                    StringResources.Texts.GetString(31196), StringResources.Texts.GetString(31210), StringResources.Texts.GetString(31224),
                                    StringResources.Texts.GetString(31240), StringResources.Texts.GetString(31258), StringResources.Texts.GetString(31276),
                                    StringResources.Texts.GetString(31296), StringResources.Texts.GetString(31308), StringResources.Texts.GetString(31320),
                                    StringResources.Texts.GetString(31330), StringResources.Texts.GetString(31344), StringResources.Texts.GetString(31358),
                                    StringResources.Texts.GetString(31370)
                                };
                                string[] styleValues = {
                                    StringResources.Texts.GetString(3952), StringResources.Texts.GetString(31382), StringResources.Texts.GetString(31398),
                                    StringResources.Texts.GetString(31408), StringResources.Texts.GetString(31436), StringResources.Texts.GetString(31464),
                                    StringResources.Texts.GetString(31482), StringResources.Texts.GetString(31506), StringResources.Texts.GetString(31522),
                                    StringResources.Texts.GetString(31538), StringResources.Texts.GetString(31576), StringResources.Texts.GetString(31614),
                                    StringResources.Texts.GetString(31660), StringResources.Texts.GetString(31694), StringResources.Texts.GetString(31728),
                                    StringResources.Texts.GetString(31770), StringResources.Texts.GetString(31808), StringResources.Texts.GetString(31846),
                                    StringResources.Texts.GetString(31892), StringResources.Texts.GetString(31916), StringResources.Texts.GetString(31940),
                                    StringResources.Texts.GetString(31972), StringResources.Texts.GetString(31992), StringResources.Texts.GetString(32014),
                                    StringResources.Texts.GetString(32028)
                                };
                                // The trimmed strNew3 is matched and the first hit replaces
                                // strNew3 with the paired value. An unmatched value is compared as
                                // given.
                                for (int g = 0; g < 25; g++)
                                {
                                    if (StringEquals(styleKeys[g], TrimString(strNew3)))
                                    {
                                        strNew3 = styleValues[g];
                                        break;
                                    }
                                }

                                // Both sides go through ToLowerText, so "Single" and "single"
                                // match. A border that has a shadow but no Val throws on lpp1.Val
                                // here and scores zero through the catch.
                                if (StringEquals(strStar, StringResources.Texts.GetString(32800)))
                                {
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46308))
                                        && !StringEquals(ToLowerText(lpp1.Val.ToString()), ToLowerText(strNew3.ToString())))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (StringEquals(strStar, StringResources.Texts.GetString(32810)))
                                {
                                    // The case-insensitive style test is limited to the other edge
                                    // strStar can select.
                                    if (StringEquals(GetLocalName(lpp1), StringResources.Texts.GetString(46348))
                                        && !StringEquals(ToLowerText(lpp1.Val.ToString()), ToLowerText(strNew3.ToString())))
                                    {
                                        WriteError(strBackError, strError);
                                        y = 0.0f;
                                        return y;
                                    }
                                }
                                else if (!StringEquals(ToLowerText(lpp1.Val.ToString()), ToLowerText(strNew3.ToString())))
                                {
                                    // When strStar selects no edge, every non-skipped border must
                                    // carry the expected style, ignoring case.
                                    WriteError(strBackError, strError);
                                    y = 0.0f;
                                    return y;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the try block, such as a bad cast, a missing Val or size,
                // or a failing helper, is logged and scores zero, the same as a failed check.
                WriteError(strBackError, strError);
                y = 0.0f;
                return y;
            }
            // This covers the case where nothing inside the loop failed but no border had a shadow
            // or Val, so there was nothing to grade.
            if (!fl)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // Every examined border passed all configured checks, or a strStar-selected edge ended
            // the loop early, so the item earns fltScor.
            return fltScor;
        }
        #endregion //1.2页面边框类型
        #endregion//页面边框
    }
}
