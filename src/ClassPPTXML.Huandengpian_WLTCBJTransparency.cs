/*
 * Scores one background property of a chosen slide, returning fltScor when the slide's background
 * matches the expected value and 0 otherwise. After getruler(r) runs, shared class fields drive
 * the whole check: strSlider picks the slide, strNew1 picks which fill kind to inspect, and
 * strNew2 holds the expected value. For solid fills strNew2 is compared as a scheme color's text;
 * for gradient and picture fills it sets the expected alpha. The slide's own background is read
 * first, and the walk moves to the slide master (and in one case the slide layout) only when the
 * slide has no background properties. Every failure, including exceptions from absent elements,
 * ends with WriteError(strBackError, strError) and a zero return.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using BlipFill = DocumentFormat.OpenXml.Drawing.BlipFill;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// 获取PPT页面背景图片透明度
        /// </summary>
        private float Huandengpian_WLTCBJTransparency(PresentationDocument pd, PPT_ScorePoint r)
        {
            // result starts false and only a matching branch sets it true. It is read once, after
            // the try block, to choose between fltScor and 0, so any branch that finds nothing
            // simply leaves it false.
            bool result = false;
            {
                // A null scoring point stops the check before getruler runs, so no shared field is
                // read; the caller gets 0 and the error text is written.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // getruler(r) runs before the try block, so strSlider, strNew1, strNew2 and
                // fltScor are read below as they stand after it. An exception thrown by this call
                // is not caught by this method's catch.
                getruler(r);
            }
            // The try wraps all document access. Any exception inside, such as a
            // NullReferenceException after FirstOrDefault() returns null for an absent element, is
            // swallowed by the catch below and reported as a zero score.
            try
            {
                // GetSlidePart resolves the slide selected by strSlider. If it yields null, the
                // .Slide access below throws and the catch returns 0.
                var slidepart4 = GetSlidePart(pd, strSlider);//当前幻灯片
                if (strSlider != null)
                {
                    var slide5 = slidepart4.Slide;
                    if (slide5 != null)
                    {
                        // CommonSlideData is the p:cSld element, which holds the optional p:bg
                        // background; a slide without p:bg takes its background from its layout or
                        // master.
                        var commonSlideData6 = slide5.CommonSlideData;
                        if (commonSlideData6 != null)
                        {
                            var background12 = commonSlideData6.Background;//本页特有pptx背景图片背景
                            // Both the background and its p:bgPr must be present for the slide's
                            // own fill to be checked. A slide with no p:bg, or one that only
                            // references a theme background style (p:bgRef), goes to the master
                            // branch instead.
                            if (background12 != null && background12.BackgroundProperties != null)
                            {
                                // strNew1 selects the fill kind to inspect by matching the string
                                // constants in the case labels. A value equal to none of them
                                // matches no case and leaves result false.
                                var fillType13 = strNew1;
                                switch (fillType13)
                                {
                                    case strSoliderFill:
                                        // Elements<T>() returns an empty sequence rather than null
                                        // when no such child exists, so this test passes either
                                        // way. An absent a:solidFill shows up as null from
                                        // FirstOrDefault() on the next line, and the member access
                                        // on it throws into the catch.
                                        var solidFill14 = background12.BackgroundProperties.Elements<SolidFill>();
                                        if (solidFill14 != null)
                                        {
                                            // Only the first solid fill and its first a:schemeClr
                                            // are used. A solid fill given as a:srgbClr has no
                                            // SchemeColor child, so FirstOrDefault() below returns
                                            // null and the .Val access throws, giving 0.
                                            var schemeColor15 = solidFill14.FirstOrDefault().Elements<SchemeColor>(); //主题颜色
                                            if (schemeColor15 != null)
                                            {
                                                var schemeColorValues16 = schemeColor15.FirstOrDefault().Val.Value;
                                                // The scheme color value is turned into text and
                                                // compared with strNew2 using ordinal,
                                                // case-sensitive string equality. strNew2 must
                                                // therefore be written exactly in that text form;
                                                // here it is a color name, not a transparency
                                                // number.
                                                var str16 = schemeColorValues16.ToString();
                                                if (strNew2 == str16)
                                                {
                                                    result = true;
                                                }
                                            }
                                        }
                                        break;
                                    case strGradientFill:
                                        // For a gradient, only the first a:gradFill and its first
                                        // a:gsLst are read. A gradient without a stop list throws
                                        // on the FirstOrDefault() access below.
                                        var gradientFill17 = background12.BackgroundProperties.Elements<GradientFill>();
                                        if (gradientFill17 != null)
                                        {
                                            var gradientStopList18 = gradientFill17.FirstOrDefault().Elements<GradientStopList>(); //梯度填充
                                            if (gradientStopList18 != null)
                                            {
                                                var gradientStop19 = gradientStopList18.FirstOrDefault().Elements<GradientStop>();
                                                if (gradientStop19 != null)
                                                {
                                                    // Stops are tried in document order. The break
                                                    // statements inside exit this foreach, not the
                                                    // switch, on the first stop whose alpha equals the
                                                    // target, so the gradient passes if any single stop
                                                    // carries the expected transparency.
                                                    foreach (var gstop in gradientStop19)
                                                    {
                                                        // These locals are declared fresh for each stop, so
                                                        // nothing from an earlier stop carries into the
                                                        // next. For a given stop only one of the scheme and
                                                        // RGB paths is filled.
                                                        IEnumerable<SchemeColor> schemeColor20 = null;
                                                        SchemeColor sc20 = null;
                                                        IEnumerable<RgbColorModelHex> hexColor20 = null;
                                                        RgbColorModelHex hc20 = null;
                                                        IEnumerable<Alpha> hexAlpha20 = null;
                                                        Alpha ha20 = null;

                                                        IEnumerable<Alpha> schemeAlpha20 = null;
                                                        Alpha sa20 = null;
                                                        int a20 = 0;
                                                        // A stop's color is looked for first as a:schemeClr.
                                                        // The RGB branch runs only when the stop has no
                                                        // scheme color, so a stop given in another color
                                                        // form, such as a:prstClr or a:sysClr, is skipped
                                                        // without a match.
                                                        schemeColor20 = gstop.Elements<SchemeColor>();
                                                        if (schemeColor20 != null)
                                                        {
                                                            sc20 = schemeColor20.FirstOrDefault();
                                                            if (sc20 != null)
                                                            {
                                                                // Only the first a:alpha child of the color is read.
                                                                // A color without a:alpha is fully opaque in
                                                                // DrawingML and is skipped here, so that stop never
                                                                // matches.
                                                                schemeAlpha20 = sc20.Elements<Alpha>();//主题颜色的填充颜色
                                                                if (schemeAlpha20 != null)
                                                                {
                                                                    sa20 = schemeAlpha20.FirstOrDefault();//主题颜色的填充颜色
                                                                    if (sa20 != null)
                                                                    {
                                                                        // DrawingML alpha is expressed in thousandths of a
                                                                        // percent, so 100000 means fully opaque. If the
                                                                        // a:alpha element lacks its val attribute, Val is
                                                                        // null and .Value throws into the catch.
                                                                        a20 = sa20.Val.Value;
                                                                        // The target is 100000 minus ParseInt(strNew2),
                                                                        // which reads strNew2 as a transparency in the same
                                                                        // units. For example, if ParseInt(strNew2) yields
                                                                        // 30000 (30% transparent), a stop matches only with
                                                                        // alpha exactly 70000; the test is exact, so 70001
                                                                        // fails.
                                                                        if (a20 == (100000 - ParseInt(strNew2)))
                                                                        {
                                                                            result = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Reached only when the stop has no scheme color. It
                                                                // reads the stop's first a:srgbClr and applies the
                                                                // same alpha rule as the scheme branch.
                                                                hexColor20 = gstop.Elements<RgbColorModelHex>();
                                                                if (hexColor20 != null)
                                                                {
                                                                    hc20 = hexColor20.FirstOrDefault();
                                                                    if (hc20 != null)
                                                                    {
                                                                        hexAlpha20 = hc20.Elements<Alpha>();//RGB颜色的填充颜色
                                                                        if (hexAlpha20 != null)
                                                                        {
                                                                            ha20 = hexAlpha20.FirstOrDefault();//RGB颜色的填充颜色
                                                                            if (ha20 != null)
                                                                            {
                                                                                // Same units and the same exact match as the scheme
                                                                                // path. If ParseInt(strNew2) gives 45000, the stop
                                                                                // must carry alpha 55000 to set result.
                                                                                a20 = ha20.Val.Value;
                                                                                if (a20 == (100000 - ParseInt(strNew2)))
                                                                                {
                                                                                    result = true;
                                                                                    break;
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
                                        // Reached both after a matching stop (result true) and
                                        // after the whole list is scanned with no match (result
                                        // still false).
                                        break;
                                    case strPictureFill:
                                        //不是主题中的背景图片
                                        var blipFill60 = background12.BackgroundProperties.Elements<BlipFill>();
                                        // A picture background is checked through a:blipFill, then
                                        // a:blip, then a:alphaModFix, whose amt attribute is the
                                        // picture's remaining opacity in thousandths of a percent.
                                        // With no a:blipFill, FirstOrDefault() is null on the next
                                        // line and the access throws into the catch.
                                        if (blipFill60 != null)
                                        {
                                            var blip61 = blipFill60.FirstOrDefault().Elements<Blip>();
                                            if (blip61 != null)
                                            {
                                                var blip61s = blip61.FirstOrDefault();
                                                // At these two levels FirstOrDefault() is tested
                                                // before use. A blip fill without a:blip, or a blip
                                                // without a:alphaModFix, leaves result false rather
                                                // than throwing.
                                                if (blip61s != null)
                                                {
                                                    var alphaBlip61 = blip61s.Elements<AlphaModulationFixed>();
                                                    if (alphaBlip61 != null)
                                                    {
                                                        var alphaBlip61s = alphaBlip61.FirstOrDefault();
                                                        // The match is exact: if ParseInt(strNew2) is 50000
                                                        // the target amt is 50000, so a picture at 50%
                                                        // transparency passes and one at amt 51000 does not.
                                                        // If a:alphaModFix has no amt attribute, Amount is
                                                        // null and .Value throws into the catch.
                                                        if (alphaBlip61s != null && alphaBlip61s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                        {
                                                            result = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case strNoFill:
                                        //背景图片
                                        if (background12 != null)
                                        {
                                            // The strNoFill case runs the same alpha-modulation
                                            // test on the slide's first picture fill as
                                            // strPictureFill does, so on the slide itself both
                                            // labels give the same result for the same background.
                                            var blipFill21 = background12.BackgroundProperties.Elements<BlipFill>();
                                            if (blipFill21 != null)
                                            {
                                                var blip22 = blipFill21.FirstOrDefault().Elements<Blip>();
                                                if (blip22 != null)
                                                {
                                                    var blip22s = blip22.FirstOrDefault();
                                                    if (blip22s != null)
                                                    {
                                                        var alphaBlip22 = blip22s.Elements<AlphaModulationFixed>();
                                                        if (alphaBlip22 != null)
                                                        {
                                                            var alphaBlip22s = alphaBlip22.FirstOrDefault();
                                                            // Same exact rule as the picture case: amt must
                                                            // equal 100000 minus ParseInt(strNew2).
                                                            if (alphaBlip22s != null && alphaBlip22s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                            {
                                                                result = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                #region 幻灯片页中没有找到就找母版
                                {
                                    //母版
                                    var layoutpart7 = slidepart4.SlideLayoutPart;
                                    // Reached when the slide has no background properties of its
                                    // own. The master is found separately through
                                    // GetSlideMasterPart using the same strSlider. layoutpart7,
                                    // the slide's layout, is used only for the last fallback in
                                    // the strNoFill case.
                                    var slidemaster8 = GetSlideMasterPart(pd, strSlider);
                                    // A null master part skips every check below and leaves result
                                    // false, so the method still ends with the error and 0 after
                                    // the try.
                                    if (slidemaster8 != null)
                                    {
                                        var slideMaster9 = slidemaster8.SlideMaster;
                                        // A master part whose SlideMaster is null returns 0 at
                                        // once, writing the same error as the final failure path.
                                        if (slideMaster9 == null)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        var commonSlideData10 = slideMaster9.CommonSlideData;
                                        if (commonSlideData10 != null)
                                        {
                                            var background11 = commonSlideData10.Background;
                                            // As on the slide, the master's p:bg must carry
                                            // p:bgPr. A master that uses a theme style reference
                                            // instead leaves result false.
                                            if (background11 != null && background11.BackgroundProperties != null)
                                            {
                                                //幻灯片背景填充类型
                                                var fillType12 = strNew1;
                                                // The same four fill kinds are checked on the master
                                                // with the same matching rules as on the slide. The
                                                // differences are in how an absent picture fill is
                                                // handled and in the layout fallback for strNoFill.
                                                switch (fillType12)
                                                {
                                                    case strSoliderFill:
                                                        var solidFill13 = background11.BackgroundProperties.Elements<SolidFill>();//实心
                                                        if (solidFill13 != null)
                                                        {
                                                            // As on the slide, the first solid fill's first
                                                            // scheme color is compared by text with strNew2. An
                                                            // absent solid fill, or a color that is not a scheme
                                                            // color, makes FirstOrDefault() null and throws into
                                                            // the catch.
                                                            var schemeColor14 = solidFill13.FirstOrDefault().Elements<SchemeColor>();//主题颜色
                                                            if (schemeColor14 != null)
                                                            {
                                                                var schemeColorValues15 = schemeColor14.FirstOrDefault().Val.Value;
                                                                var str15 = schemeColorValues15.ToString();
                                                                if (strNew2 == str15)
                                                                {
                                                                    result = true;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case strGradientFill:
                                                        var gradientFill16 = background11.BackgroundProperties.Elements<GradientFill>();//渐变
                                                        if (gradientFill16 != null)
                                                        {
                                                            var gradientStopList17 = gradientFill16.FirstOrDefault().Elements<GradientStopList>();
                                                            if (gradientStopList17 != null)
                                                            {
                                                                // Every stop of the master's first gradient stop
                                                                // list is scanned with the same scheme-first,
                                                                // RGB-otherwise alpha test used for the slide.
                                                                var gradientStop18 = gradientStopList17.FirstOrDefault().Elements<GradientStop>();
                                                                if (gradientStop18 != null)
                                                                {
                                                                    foreach (var gstop in gradientStop18)
                                                                    {
                                                                        IEnumerable<SchemeColor> schemeColor19 = null;
                                                                        SchemeColor sc19 = null;
                                                                        IEnumerable<RgbColorModelHex> hexColor19 = null;
                                                                        RgbColorModelHex hc19 = null;
                                                                        IEnumerable<Alpha> hexAlpha19 = null;
                                                                        Alpha ha19 = null;

                                                                        IEnumerable<Alpha> schemeAlpha19 = null;
                                                                        Alpha sa19 = null;
                                                                        int a19 = 0;
                                                                        schemeColor19 = gstop.Elements<SchemeColor>();
                                                                        if (schemeColor19 != null)
                                                                        {
                                                                            sc19 = schemeColor19.FirstOrDefault();
                                                                            if (sc19 != null)
                                                                            {
                                                                                schemeAlpha19 = sc19.Elements<Alpha>();//主题颜色的填充颜色
                                                                                if (schemeAlpha19 != null)
                                                                                {
                                                                                    sa19 = schemeAlpha19.FirstOrDefault();//主题颜色的填充颜色
                                                                                    if (sa19 != null)
                                                                                    {
                                                                                        a19 = sa19.Val.Value;
                                                                                        // For example, if strNew2 parses to 20000, the
                                                                                        // target is 80000; a master stop with alpha 80000
                                                                                        // sets result and the break ends the scan.
                                                                                        if (a19 == (100000 - ParseInt(strNew2)))
                                                                                        {
                                                                                            result = true;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                hexColor19 = gstop.Elements<RgbColorModelHex>();
                                                                                if (hexColor19 != null)
                                                                                {
                                                                                    hc19 = hexColor19.FirstOrDefault();
                                                                                    if (hc19 != null)
                                                                                    {
                                                                                        hexAlpha19 = hc19.Elements<Alpha>();//RGB颜色的填充颜色
                                                                                        if (hexAlpha19 != null)
                                                                                        {
                                                                                            ha19 = hexAlpha19.FirstOrDefault();//RGB颜色的填充颜色
                                                                                            if (ha19 != null)
                                                                                            {
                                                                                                a19 = ha19.Val.Value;
                                                                                                // The RGB path uses the same exact target. A stop
                                                                                                // whose color has no a:alpha is skipped and the scan
                                                                                                // moves on to the next stop.
                                                                                                if (a19 == (100000 - ParseInt(strNew2)))
                                                                                                {
                                                                                                    result = true;
                                                                                                    break;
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
                                                        break;
                                                    case strPictureFill:
                                                        //母版中的图片填充
                                                        var blipFill64 = background11.BackgroundProperties.Elements<BlipFill>();//图片
                                                        if (blipFill64 != null)
                                                        {
                                                            // Unlike the slide's picture case, the master's blip
                                                            // fill is taken with FirstOrDefault() and tested for
                                                            // null first. A master without a:blipFill therefore
                                                            // leaves result false instead of throwing.
                                                            var blip65 = blipFill64.FirstOrDefault();
                                                            if (blip65 != null)
                                                            {
                                                                var blip65s = blip65.Elements<Blip>();
                                                                if (blip65s != null)
                                                                {
                                                                    var blip65ss = blip65s.FirstOrDefault();
                                                                    if (blip65ss != null)
                                                                    {
                                                                        var alphaBlip65 = blip65ss.Elements<AlphaModulationFixed>();
                                                                        if (alphaBlip65 != null)
                                                                        {
                                                                            var alphaBlip65s = alphaBlip65.FirstOrDefault();
                                                                            // amt must equal 100000 minus ParseInt(strNew2)
                                                                            // exactly. A missing amt attribute makes Amount null
                                                                            // and throws into the catch.
                                                                            if (alphaBlip65s != null && alphaBlip65s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                                            {
                                                                                result = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case strNoFill:
                                                        //母版中的图片背景
                                                        if (background12 != null && background12.BackgroundProperties != null)
                                                        {
                                                            var blipFill25 = background12.BackgroundProperties.Elements<BlipFill>();
                                                            if (blipFill25 != null)
                                                            {
                                                                var blip26 = blipFill25.FirstOrDefault();
                                                                if (blip26 != null)
                                                                {
                                                                    var blip26s = blip26.Elements<Blip>();
                                                                    if (blip26s != null)
                                                                    {
                                                                        var blip26ss = blip26s.FirstOrDefault();
                                                                        if (blip26ss != null)
                                                                        {
                                                                            var alphaBlip26 = blip26ss.Elements<AlphaModulationFixed>();
                                                                            if (alphaBlip26 != null)
                                                                            {
                                                                                var alphaBlip26s = alphaBlip26.FirstOrDefault();
                                                                                if (alphaBlip26s != null && alphaBlip26s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                                                {
                                                                                    result = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (background11 != null)
                                                            {
                                                                // The master's own picture fill is read with null
                                                                // tests after each FirstOrDefault(), the same way as
                                                                // in the master's strPictureFill case.
                                                                var blipFill23 = background11.BackgroundProperties.Elements<BlipFill>();
                                                                if (blipFill23 != null)
                                                                {
                                                                    var blip24 = blipFill23.FirstOrDefault();
                                                                    if (blip24 != null)
                                                                    {
                                                                        var blip24s = blip24.Elements<Blip>();
                                                                        if (blip24s != null)
                                                                        {
                                                                            var blip24ss = blip24s.FirstOrDefault();
                                                                            if (blip24ss != null)
                                                                            {
                                                                                var alphaBlip24 = blip24ss.Elements<AlphaModulationFixed>();
                                                                                if (alphaBlip24 != null)
                                                                                {
                                                                                    var alphaBlip24s = alphaBlip24.FirstOrDefault();
                                                                                    if (alphaBlip24s != null && alphaBlip24s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                                                    {
                                                                                        result = true;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // The layout is consulted only when the master's
                                                            // picture did not match, so a master match takes
                                                            // priority and the layout is not read at all in that
                                                            // case.
                                                            if (!result)
                                                            {
                                                                // This chain walks the layout's SlideLayout,
                                                                // CommonSlideData, Background and
                                                                // BackgroundProperties without null tests. A layout
                                                                // with no p:bg or no p:bgPr throws here, and the
                                                                // catch returns 0, the same outcome as finding no
                                                                // match.
                                                                var blipFill66 = layoutpart7.SlideLayout.CommonSlideData.Background.BackgroundProperties.Elements<BlipFill>();//图片
                                                                if (blipFill66 != null)
                                                                {
                                                                    var blip67 = blipFill66.FirstOrDefault();
                                                                    if (blip67 != null)
                                                                    {
                                                                        var blip67s = blip67.Elements<Blip>();
                                                                        if (blip67s != null)
                                                                        {
                                                                            var blip67ss = blip67s.FirstOrDefault();
                                                                            if (blip67ss != null)
                                                                            {
                                                                                var alphaBlip67 = blip67ss.Elements<AlphaModulationFixed>();
                                                                                if (alphaBlip67 != null)
                                                                                {
                                                                                    var alphaBlip67s = alphaBlip67.FirstOrDefault();
                                                                                    // As with the slide and the master, the layout's
                                                                                    // first picture must carry a:alphaModFix with amt
                                                                                    // exactly 100000 minus ParseInt(strNew2).
                                                                                    if (alphaBlip67s != null && alphaBlip67s.Amount.Value == (100000 - ParseInt(strNew2)))
                                                                                    {
                                                                                        result = true;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised inside the try ends here: the error is written and the
                // score is 0, with no distinction from a plain mismatch.
                WriteError(strBackError, strError);
                return 0;
            }
            // The outcome is decided only after the whole walk. A match returns the full fltScor
            // with no partial credit; anything else writes the error and returns 0.
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
