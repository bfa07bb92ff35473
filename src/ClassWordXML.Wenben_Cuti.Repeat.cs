/*
 * Scores one character-formatting point by finding a named style's run properties and a paragraph
 * picked out by its text and an index, then checking the XML of each for certain marker texts. The
 * rule fields read after getruler(r) supply the style lookup bounds, the paragraph text and index,
 * the present-or-absent flag strOld and the mode strNew1. A pass returns fltScor. A failed check,
 * or finding neither the paragraph nor the style, or any exception, writes strBackError and
 * strError through WriteError and returns zero.
 */
namespace GalneRa
{
    using System.Runtime.CompilerServices;

    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;

    internal partial class ClassWordXML
    {
        #region 私有方法

        /// <summary>
        /// 检查评分点所指段落及样式的字符格式
        /// </summary>
        /// <param name="wd">WordprocessingDocument文件</param>
        /// <param name="r">评分点</param>
        /// <returns>符合要求时返回分值，否则返回0</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private float Wenben_Cuti(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool c = false;
            Paragraph para = null;

            // A null scoring point returns zero at once, without writing an error.
            if (r == null)
            {
                return 0F;
            }

            // getruler must run first, since every rule field used below is read only after this
            // call.
            getruler(r);
            c = false;

            try
            {
                // Either lookup may return null, and which one is null picks the branch below; if
                // both are null, c stays false and the error path is taken.
                StyleRunProperties sty = (StyleRunProperties)GetStyleRunPropertiesByName(wd, strStar, strEnd);
                para = (Paragraph)GetParagraphByText(wd, strNew2, ParseInt(strNew3));

                if (para == null && sty != null)
                {
                    // Resource text 630 is removed from the XML before any containment test, so
                    // the markers are matched against text without it.
                    var styText = ReplaceText(GetOuterXml(sty), StringResources.Texts.e8Z2cyNK3(630), "");

                    // A nonzero strOld means the formatting must be present and zero means it must
                    // be absent; in this style-only branch strNew1 is never consulted and only
                    // marker 46572 is tested.
                    if (ParseInt(strOld) != 0)
                    {
                        c = StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572));
                    }
                    else
                    {
                        c = !StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572));
                    }
                }
                else if (para != null && sty == null)
                {
                    var paraText = ReplaceText(GetInnerXml(para), StringResources.Texts.e8Z2cyNK3(630), "");

                    if (ParseInt(strOld) != 0)
                    {
                        // strNew1 picks one of three modes by matching texts 22628, 22620 or
                        // 22636, and the third needs both markers 46572 and 46588; if strNew1
                        // matches none, c stays false.
                        if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22628)))
                        {
                            c = StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22620)))
                        {
                            c = StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22636)))
                        {
                            c = StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                && StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                    }
                    else
                    {
                        // The absent mode negates each test, so the combined mode passes only when
                        // both markers are missing from the paragraph.
                        if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22628)))
                        {
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22620)))
                        {
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22636)))
                        {
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                && !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                    }
                }
                else if (para != null && sty != null)
                {
                    // With both found, either source can satisfy presence: marker 46572 in the
                    // style alone still passes mode 22628 even if the paragraph lacks it.
                    var paraText = ReplaceText(GetInnerXml(para), StringResources.Texts.e8Z2cyNK3(630), "");
                    var styText = ReplaceText(GetOuterXml(sty), StringResources.Texts.e8Z2cyNK3(630), "");

                    if (ParseInt(strOld) != 0)
                    {
                        if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22628)))
                        {
                            c = StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                || StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22620)))
                        {
                            // In this mode the paragraph is tested for marker 46604 while the
                            // style is tested for marker 46588.
                            c = StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46604))
                                || StringContains(styText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22636)))
                        {
                            c = (StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                    || StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572)))
                                && (StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46604))
                                    || StringContains(styText, StringResources.Texts.e8Z2cyNK3(46588)));
                        }
                    }
                    else
                    {
                        // In absent mode, a pass needs the marker missing from both of the two
                        // sources.
                        if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22628)))
                        {
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                && !StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22620)))
                        {
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588))
                                && !StringContains(styText, StringResources.Texts.e8Z2cyNK3(46588));
                        }
                        else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(22636)))
                        {
                            // Passes only when both sources lack 46572 and both sources lack
                            // 46588.
                            c = !StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46572))
                                && (!StringContains(styText, StringResources.Texts.e8Z2cyNK3(46572))
                                    && (!StringContains(paraText, StringResources.Texts.e8Z2cyNK3(46588))
                                        && !StringContains(styText, StringResources.Texts.e8Z2cyNK3(46588))));
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the lookups, parsing or string calls is reported with the
                // same error texts as a failed check, and scores zero.
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }

            if (c == true)
            {
                // The full score for the point is returned; there is no partial credit.
                return fltScor;
            }

            WriteError((string)strBackError, (string)strError);
            return 0F;
        }

        #endregion
    }
}
