/*
 * Grades three presentation rules with one shared flow: load the rule with getruler, inspect one
 * part of the PresentationDocument, set a flag when the expectation holds, then return fltScor or
 * record strBackError/strError and return zero. One rule looks for a slide-show mode element in
 * the show properties, one compares the name of the layout linked to the slide chosen by
 * strSlider, and one compares a number from GetElementPosition with strNew2. Any exception counts
 * as a failed rule instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region   幻灯片放映设置检测
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_FYFangS(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless the check passes; every path that leaves it false records the
            // error and returns zero.
            bool normal = false;
            // getruler runs before any rule field such as strNew2 is read below.
            if (r != null) getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            try
            {
                PresentationPart pp = pd.PresentationPart;

                #region Working with the presentation properties
                // Each step passes null on when a part or element is missing, so a file without
                // show properties just leaves normal false.
                PresentationPropertiesPart ppp = pp != null ? pp.PresentationPropertiesPart : null;
                //处理PresentationProperties
                PresentationProperties presentationProperties = ppp != null ? ppp.PresentationProperties : null;

                //处理ShowProperties
                ShowProperties sp = presentationProperties != null ? presentationProperties.ShowProperties : null;
                //可能没有这个属性
                if (sp != null)
                {
                    IEnumerable<OpenXmlLeafElement> values = null;
                    // strNew2 picks which mode element to look for; a value matching none of the
                    // three strings leaves values null and the rule fails.
                    string val = strNew2;
                    if (val == "42332委员会展示")
                    {
                        values = sp.Elements<BrowseSlideMode>();
                    }
                    else if (val == "123委员自动运行")
                    {
                        values = sp.Elements<PresenterSlideMode>();
                    }
                    else if (val == "所有大会与展示（外部使用）")
                    {
                        values = sp.Elements<KioskSlideMode>();
                    }
                    // Only the presence of an element of the chosen type counts; its attributes
                    // are not read.
                    if (values != null && values.Count() > 0)
                    {
                        normal = true;
                    }
                }
                #endregion
            }
            catch 
            {
                // Any exception while walking the parts is scored as a failure.
                WriteError(strBackError, strError);

                return 0.0f;
            }
            if (!normal)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            return fltScor;
        }
        #endregion

        #region   幻灯片版式检查
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_Bans(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool normal = false;
            if (r != null) getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            try
            {
                // A null slide, or a slide with no linked layout, leaves csd null and the rule
                // fails.
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                SlideLayoutPart slideLayoutPart = slidePart != null ? slidePart.SlideLayoutPart : null;
                //幻灯片没有链接的版式
                SlideLayout slideLayout = slideLayoutPart != null ? slideLayoutPart.SlideLayout : null;
                CommonSlideData csd = slideLayout != null ? slideLayout.CommonSlideData : null;
                if (csd != null)
                {
                    // strOld selects the test: the first option needs the layout name to equal
                    // strNew1, the second needs a name that differs from it, and the third needs
                    // no name at all; any other value scores zero. For example, a layout named
                    // Title Slide with strNew1 Title Slide passes only the first option.
                    string old = strOld;
                    if (old == "每个")
                    {
                        if (csd.Name != null && csd.Name.Value.ToString() == strNew1)
                        {
                            normal = true;
                        }
                    }
                    else if (old == "不是")
                    {
                        // A layout with no name fails this option even though it does not match
                        // strNew1.
                        if (csd.Name != null && csd.Name.Value != strNew1)
                        {
                            normal = true;
                        }
                    }
                    else if (old == "未知选项")
                    {
                        if (csd.Name == null)
                        {
                            normal = true;
                        }
                    }
                }
            }
            catch 
            {
                WriteError(strBackError, strError);

                return 0.0f;
            }
            if (!normal)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            return fltScor;
        }
        #endregion

        #region   幻灯片编号位置检查
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_Zih(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool normal = false;
            if (r != null) getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            try
            {
                int id = GetElementPosition(pd, strSlider, strNew1);
                // Convert.ToInt32 throws on non-numeric text, and the catch turns that into zero
                // points.
                int old = System.Convert.ToInt32(strOld);
                // 0 means equal, 1 greater than, 2 at least strNew2; e.g. id 3 with strNew2 2
                // passes options 1 and 2 but not 0. Other codes fall to default and score zero.
                switch (old)
                {
                    case 0: if (id == Convert.ToInt32(strNew2))
                        {
                            normal = true;
                        } break;
                    case 1: if (id > Convert.ToInt32(strNew2))
                        {
                            normal = true;
                        }
                        break;
                    case 2: if (id >= Convert.ToInt32(strNew2))
                        {
                            normal = true;
                        }
                        break;
                    default: break;
                }
            }
            catch 
            {
                WriteError(strBackError, strError);

                return 0.0f;
            }
            if (!normal)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // A passed rule earns its full points; there is no partial credit.
            return fltScor;
        }
        #endregion
    }
}
