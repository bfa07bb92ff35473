/*
 * Scores one background-fill check on a slide of an Open XML presentation and returns either the
 * rule's score or 0. After the rule is loaded through getruler, the fill type held in strNew1
 * selects a branch. Solid and gradient fills compare theme or RGB colour values with strNew2.
 * Picture and texture fills first map a name in strNew2 to a stored value, then compare that value
 * with the Base64 text of image parts. The slide's own background is checked when it has
 * background properties; otherwise the slide master's background is checked, with texture images
 * taken from the layout before the master. Every failure path, including any exception, calls
 * WriteError(strBackError, strError) and yields 0, and only a confirmed match yields fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using System.Runtime.CompilerServices;
namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        //评分点为背景图片替换
        #region float Huandengpian_WLTCBJ(PresentationDocument pd, PPT_ScorePoint r)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_WLTCBJ(PresentationDocument pd, PPT_ScorePoint r)
        {
            //判断作用域
            if (r == null)
            {
                // A null rule gives nothing to check, so the method reports the error and scores 0
                // without calling getruler.
                WriteError(strBackError, strError);
                return 0;
            }
            // The class members read below (strSlider, strNew1, strNew2, strOld, fltScor,
            // strBackError, strError) are used only after this call, so it must stay ahead of the
            // try block.
            getruler(r);
            // Match flag. It starts false, so any branch that finds nothing, or that has no
            // matching fill type, ends in the error path at the bottom.
            bool zhunque_ox = false;
            // Everything that walks the document is inside this try. A missing element that is
            // dereferenced, for example FirstOrDefault() returning null when the background has no
            // SolidFill, lands in the catch and scores 0 instead of throwing to the caller.
            try
            {
                // The slide is located in the pd package from the strSlider value, and the same
                // value is used again for the master lookup further down.
                SlidePart sldPart = GetSlidePart(pd, strSlider);
                if (strSlider == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                //如果读不出来
                Slide slideXML = sldPart.Slide;
                // A slide part whose Slide or CommonSlideData cannot be read scores 0 at once,
                // without falling back to the master.
                if (slideXML == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                //获取幻灯片中的CommonSlideData
                CommonSlideData commSlideDataSlide = slideXML.CommonSlideData;
                if (commSlideDataSlide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                //获取幻灯片中的背景 看看是否有直接进行替换图片的情况
                DocumentFormat.OpenXml.Presentation.Background background = commSlideDataSlide.Background;
                // The slide's own background is used only when it exists and carries
                // BackgroundProperties. A background given only by a style reference, or no
                // background at all, falls through to the master check in the else branch.
                if (null != background && background.BackgroundProperties != null)
                {
                    //在背景属性中区分一下内容
                    string Flag = strNew1;
                    // strNew1 names the expected fill type and is compared exactly with four
                    // localized strings. An unmatched value falls to the final else, which accepts
                    // the slide as matching.
                    if (Flag == Localization.Messages.GetString(27114))
                    {
                        //实色填充的情况
                        var solidFills = background.BackgroundProperties.Elements<SolidFill>();
                        // Only the first SolidFill and its first SchemeColor are read. A solid
                        // fill given as an RGB colour, or no solid fill at all, makes
                        // FirstOrDefault() return null; the next member access then throws, and
                        // the catch scores that as 0.
                        var schemeClrss = solidFills.FirstOrDefault().Elements<SchemeColor>();
                        DocumentFormat.OpenXml.Drawing.SchemeColorValues schemeClrsa = schemeClrss.FirstOrDefault().Val;
                        string val = schemeClrsa.ToString();
                        // The comparison is exact and case-sensitive, with no trimming of strNew2,
                        // so strNew2 must hold the scheme colour in the same text form that
                        // ToString() produces.
                        if (strNew2 == val)
                        {
                            //确认是这个类别的
                            zhunque_ox = true;
                        }
                    }
                    else if (Flag == Localization.Messages.GetString(6048))
                    {
                        //渐变填充的情况
                        var nianbian = background.BackgroundProperties.Elements<GradientFill>();
                        //取出GradientStop
                        var xzmnbian = nianbian.FirstOrDefault().Elements<GradientStopList>();
                        //取出子类schemeclr
                        var xzmnbian2 = xzmnbian.FirstOrDefault().Elements<GradientStop>();
                        // Stops are checked in document order, and the first stop whose colour
                        // equals strNew2 sets the flag and ends the loop. A gradient therefore
                        // matches if any one of its stops matches: for stops A, B, C where only
                        // B's colour equals strNew2, the loop ends at B with the flag true.
                        foreach (GradientStop sts in xzmnbian2)
                        {
                            //取出第二层的颜色value
                            var schemeClrs = sts.Elements<SchemeColor>();
                            var xzm = schemeClrs.FirstOrDefault();
                            // A stop with no SchemeColor falls back to its RgbColorModelHex value;
                            // a stop with neither is skipped by the continue below.
                            if (null == xzm)
                            {
                                //没有主题色时取RGB颜色
                                var schemeClrsa = sts.Elements<RgbColorModelHex>();
                                var aar = schemeClrsa.FirstOrDefault();
                                if (null == aar) continue;
                                // The hex text is compared exactly, so letter case in strNew2 must
                                // match the case stored in the file.
                                string tset1 = aar.Val.Value.ToString();
                                if (strNew2 == tset1)
                                {
                                    //确认是这个类别的
                                    zhunque_ox = true;
                                    break;
                                }
                            }
                            else
                            {
                                DocumentFormat.OpenXml.Drawing.SchemeColorValues sa = xzm.Val;
                                //转为字符串
                                string sd = sa.ToString();
                                if (strNew2 == sd)
                                {
                                    //确认是这个类别的
                                    zhunque_ox = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if (Flag == Localization.Messages.GetString(6056))
                    {
                        //图片填充的情况 先把名称换成对应的值
                        string[] pictureNames = new string[]
                        {
                            Localization.Messages.GetString(6440), Localization.Messages.GetString(6450), Localization.Messages.GetString(6460),
                            Localization.Messages.GetString(6470), Localization.Messages.GetString(6478), Localization.Messages.GetString(6492),
                            Localization.Messages.GetString(6506), Localization.Messages.GetString(6520), Localization.Messages.GetString(6530),
                            Localization.Messages.GetString(6544), Localization.Messages.GetString(6558), Localization.Messages.GetString(6570),
                            Localization.Messages.GetString(6578), Localization.Messages.GetString(6590), Localization.Messages.GetString(6598),
                            Localization.Messages.GetString(6608), Localization.Messages.GetString(6618), Localization.Messages.GetString(6626),
                            Localization.Messages.GetString(6634), Localization.Messages.GetString(6646), Localization.Messages.GetString(6654),
                            Localization.Messages.GetString(6664), Localization.Messages.GetString(6672), Localization.Messages.GetString(6680),
                            Localization.Messages.GetString(27130)
                        };
                        // pictureValues runs parallel to pictureNames: entry i replaces strNew2
                        // when strNew2 names entry i. Both tables hold 25 entries, which is the
                        // bound used by the loop below.
                        string[] pictureValues = new string[]
                        {
                            Localization.Messages.GetString(27138), Localization.Messages.GetString(10866), Localization.Messages.GetString(27398),
                            Localization.Messages.GetString(10812), Localization.Messages.GetString(10818), Localization.Messages.GetString(6004),
                            Localization.Messages.GetString(22570), Localization.Messages.GetString(22576), Localization.Messages.GetString(5326),
                            Localization.Messages.GetString(27656), Localization.Messages.GetString(27664), Localization.Messages.GetString(27672),
                            Localization.Messages.GetString(27680), Localization.Messages.GetString(27916), Localization.Messages.GetString(28148),
                            Localization.Messages.GetString(28352), Localization.Messages.GetString(28554), Localization.Messages.GetString(28562),
                            Localization.Messages.GetString(28570), Localization.Messages.GetString(28784), Localization.Messages.GetString(7550),
                            Localization.Messages.GetString(28792), Localization.Messages.GetString(28800), Localization.Messages.GetString(28808),
                            Localization.Messages.GetString(28816)
                        };
                        // The bound is written as 25 rather than taken from the array length, so
                        // adding an entry means changing both tables and this count together.
                        for (int i = 0; i < 25; i++)
                        {
                            // Both sides are trimmed, so a name with surrounding spaces still
                            // maps; if no name matches, strNew2 is left as given and compared
                            // directly as image text. For example, if strNew2 is " N " and
                            // pictureNames[3] trims to "N", strNew2 becomes pictureValues[3].
                            if (pictureNames[i].Trim() == strNew2.Trim())
                            {
                                // strNew2 is a class member rather than a local, so this
                                // assignment changes it for any code that reads it after this
                                // method, not only for the comparison below.
                                strNew2 = pictureValues[i];
                                break;
                            }
                        }
                        //当前的情况需要读取对应的图片的数据信息
                        Stream inforStream = null;
                        // Every image part related to the slide is scanned, not only the one the
                        // background fill points to, so a picture used elsewhere on the slide can
                        // also produce a match.
                        IEnumerable<ImagePart> bgImagePart = sldPart.ImageParts;
                        foreach (ImagePart tt in bgImagePart)
                        {
                            // Each stream is opened read-only, and its bytes are copied into a
                            // buffer sized from the stream length. The stream is disposed before
                            // the next part is opened.
                            inforStream = tt.GetStream(FileMode.Open, FileAccess.Read);
                            byte[] imageBytes = new byte[inforStream.Length];
                            inforStream.Read(imageBytes, 0, (int)inforStream.Length);
                            inforStream.Dispose();
                            // Images are compared as Base64 text, so after the name mapping
                            // strNew2 must hold Base64 data, or a Base64 fragment when the
                            // containment mode is used.
                            string imageBase64 = Convert.ToBase64String(imageBytes);
                            //0为完全相同 1为包含
                            int compareMode = ParseInt(strOld);
                            // ParseInt(strOld) selects the test. 0 requires the whole Base64
                            // string to equal strNew2, and 1 requires strNew2 to appear inside it.
                            // Any other result leaves the flag untouched, so no image can match.
                            // The parse is repeated for each image with the same argument.
                            if (compareMode == 0)
                            {
                                if (strNew2 == imageBase64)
                                {
                                    zhunque_ox = true;
                                    break;
                                }
                                // A miss sets the flag false and moves to the next image. Since a
                                // hit breaks out immediately, the flag after the loop is true
                                // exactly when one of the images matched.
                                zhunque_ox = false;
                            }
                            else if (compareMode == 1)
                            {
                                //查看值是否包含
                                if (imageBase64.Contains(strNew2))
                                {
                                    zhunque_ox = true;
                                    break;
                                }
                                // Same rule for the containment mode: the flag ends true only when
                                // some image's Base64 text contains strNew2.
                                zhunque_ox = false;
                            }
                        }
                    }
                    else if (Flag == Localization.Messages.GetString(27122))
                    {
                        //纹理填充的情况 先把名称换成对应的值
                        string[] textureNames = new string[]
                        {
                            Localization.Messages.GetString(29130), Localization.Messages.GetString(29152),
                            Localization.Messages.GetString(29172), Localization.Messages.GetString(29182)
                        };
                        // The texture tables hold four parallel entries each and are mapped the
                        // same way as the picture tables. The bound of 4 in the loop below is tied
                        // to their length.
                        string[] textureValues = new string[]
                        {
                            Localization.Messages.GetString(29190), Localization.Messages.GetString(29356),
                            Localization.Messages.GetString(29676), Localization.Messages.GetString(29986)
                        };
                        for (int i = 0; i < 4; i++)
                        {
                            if (textureNames[i].Trim() == strNew2.Trim())
                            {
                                strNew2 = textureValues[i];
                                break;
                            }
                        }
                        //寻找对应位置的图片对象 只过滤背景中的内容
                        Stream inforStream = null;
                        IEnumerable<ImagePart> bgImagePart = sldPart.ImageParts;
                        // With no image parts on the slide the flag stays false and the rule
                        // fails.
                        if (bgImagePart == null || bgImagePart.Count() <= 0)
                        {
                            zhunque_ox = false;
                        }
                        else
                        {
                            // This is the same read-and-compare loop as the picture branch: strOld
                            // chooses exact or containment matching of the Base64 image text, and
                            // the first hit ends the scan.
                            foreach (ImagePart tt in bgImagePart)
                            {
                                inforStream = tt.GetStream(FileMode.Open, FileAccess.Read);
                                byte[] imageBytes = new byte[inforStream.Length];
                                inforStream.Read(imageBytes, 0, (int)inforStream.Length);
                                inforStream.Dispose();
                                string imageBase64 = Convert.ToBase64String(imageBytes);
                                //0为完全相同 1为包含
                                int compareMode = ParseInt(strOld);
                                if (compareMode == 0)
                                {
                                    if (strNew2 == imageBase64)
                                    {
                                        zhunque_ox = true;
                                        break;
                                    }
                                    zhunque_ox = false;
                                }
                                else if (compareMode == 1)
                                {
                                    //查看值是否包含
                                    if (imageBase64.Contains(strNew2))
                                    {
                                        zhunque_ox = true;
                                        break;
                                    }
                                    zhunque_ox = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any strNew1 value outside the four fill types passes as soon as the
                        // slide has background properties, without comparing strNew2 at all.
                        zhunque_ox = true;
                    }
                }
                else
                {
                    //如果进入到其他的说明有三种 
                    //01 脚本文件没有Background 02脚本文件有Background 但是值为空 03脚本文件有Background 且值不为空
                    SlidePart sldPart1 = GetSlidePart(pd, strSlider);

                    // The slide part is looked up again with the same strSlider, and a null result
                    // ends the check with 0 before the layout and master are read.
                    if (null == sldPart1)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    //读取布局部件
                    SlideLayoutPart sldLayoutPart = sldPart1.SlideLayoutPart;

                    //获取幻灯片的主母版
                    SlideMasterPart slideMasterPart = GetSlideMasterPart(pd, strSlider);

                    // The master is found through GetSlideMasterPart from the same strSlider. Each
                    // level down to its CommonSlideData must exist, or the method scores 0.
                    if (null == slideMasterPart)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    SlideMaster slideMaster = slideMasterPart.SlideMaster;

                    if (slideMaster == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    CommonSlideData commSlideDataMaster = slideMaster.CommonSlideData;

                    if (commSlideDataMaster == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    // Only the master's background element is examined; if it also lacks
                    // background properties, the flag stays false and the rule fails. The layout's
                    // background element is not read; its part is used only for texture images.
                    DocumentFormat.OpenXml.Presentation.Background background2 = commSlideDataMaster.Background;
                    //母版中的背景不为空
                    if (null != background2 && background2.BackgroundProperties != null)
                    {
                        //在背景属性中区分一下内容
                        string Flag = strNew1;
                        // Unlike the slide path, there is no final else here, so an unrecognized
                        // strNew1 on the master path leaves the flag false and scores 0.
                        if (Flag == Localization.Messages.GetString(27114))
                        {
                            //实色填充的情况
                            var solidFills = background2.BackgroundProperties.Elements<SolidFill>();

                            //取出子类schemeclr的Value
                            var schemeClrsa = solidFills.FirstOrDefault().Elements<SchemeColor>();

                            // As on the slide path, the first SolidFill and its first SchemeColor
                            // must exist. Otherwise the dereference throws and the catch returns
                            // 0.
                            DocumentFormat.OpenXml.Drawing.SchemeColorValues sd = schemeClrsa.FirstOrDefault().Val;

                            //转为字符串
                            string xd = sd.ToString();
                            if (strNew2 == xd)
                            {
                                //确认是这个类别的
                                zhunque_ox = true;
                            }
                        }
                        else if (Flag == Localization.Messages.GetString(6048))
                        {
                            //渐变填充的情况
                            var nianbian = background2.BackgroundProperties.Elements<GradientFill>();
                            //取出GradientStop
                            var xzmnbian = nianbian.FirstOrDefault().Elements<GradientStopList>();
                            //取出子类schemeclr
                            var xzmnbian2 = xzmnbian.FirstOrDefault().Elements<GradientStop>();
                            // Gradient stops on the master are matched the same way as on the
                            // slide: the first stop whose scheme colour or RGB hex equals strNew2
                            // sets the flag.
                            foreach (GradientStop sts in xzmnbian2)
                            {
                                //取出第二层的颜色value
                                var schemeClrs = sts.Elements<SchemeColor>();
                                var xzm = schemeClrs.FirstOrDefault();
                                if (null == xzm)
                                {
                                    //没有主题色时取RGB颜色
                                    var schemeClrsa = sts.Elements<RgbColorModelHex>();
                                    var aar = schemeClrsa.FirstOrDefault();
                                    if (null == aar) continue;
                                    string tset1 = aar.Val.Value.ToString();
                                    if (strNew2 == tset1)
                                    {
                                        //确认是这个类别的
                                        zhunque_ox = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    DocumentFormat.OpenXml.Drawing.SchemeColorValues sp = xzm.Val;

                                    //转为字符串
                                    string sd = sp.ToString();
                                    if (strNew2 == sd)
                                    {
                                        //确认是这个类别的
                                        zhunque_ox = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (Flag == Localization.Messages.GetString(6056))
                        {
                            //图片填充的情况 先把名称换成对应的值
                            string[] pictureNames = new string[]
                            {
                                Localization.Messages.GetString(6440), Localization.Messages.GetString(6450), Localization.Messages.GetString(6460),
                                Localization.Messages.GetString(6470), Localization.Messages.GetString(6478), Localization.Messages.GetString(6492),
                                Localization.Messages.GetString(6506), Localization.Messages.GetString(6520), Localization.Messages.GetString(6530),
                                Localization.Messages.GetString(6544), Localization.Messages.GetString(6558), Localization.Messages.GetString(6570),
                                Localization.Messages.GetString(6578), Localization.Messages.GetString(6590), Localization.Messages.GetString(6598),
                                Localization.Messages.GetString(6608), Localization.Messages.GetString(6618), Localization.Messages.GetString(6626),
                                Localization.Messages.GetString(6634), Localization.Messages.GetString(6646), Localization.Messages.GetString(6654),
                                Localization.Messages.GetString(6664), Localization.Messages.GetString(6672), Localization.Messages.GetString(6680),
                                Localization.Messages.GetString(27130), Localization.Messages.GetString(30264)
                            };
                            // The master-path picture tables hold 26 entries, one more than on the
                            // slide path, and entry 15 of the value table uses a different message
                            // id. The same name can therefore map to a different value depending
                            // on whether the slide or the master background is checked.
                            string[] pictureValues = new string[]
                            {
                                Localization.Messages.GetString(27138), Localization.Messages.GetString(10866), Localization.Messages.GetString(27398),
                                Localization.Messages.GetString(10812), Localization.Messages.GetString(10818), Localization.Messages.GetString(6004),
                                Localization.Messages.GetString(22570), Localization.Messages.GetString(22576), Localization.Messages.GetString(5326),
                                Localization.Messages.GetString(27656), Localization.Messages.GetString(27664), Localization.Messages.GetString(27672),
                                Localization.Messages.GetString(27680), Localization.Messages.GetString(27916), Localization.Messages.GetString(28148),
                                Localization.Messages.GetString(30276), Localization.Messages.GetString(28554), Localization.Messages.GetString(28562),
                                Localization.Messages.GetString(28570), Localization.Messages.GetString(28784), Localization.Messages.GetString(7550),
                                Localization.Messages.GetString(28792), Localization.Messages.GetString(28800), Localization.Messages.GetString(28808),
                                Localization.Messages.GetString(28816), Localization.Messages.GetString(30284)
                            };
                            // The bound 26 matches the two tables above, and a name that is not
                            // found leaves strNew2 unchanged.
                            for (int i = 0; i < 26; i++)
                            {
                                if (pictureNames[i].Trim() == strNew2.Trim())
                                {
                                    strNew2 = pictureValues[i];
                                    break;
                                }
                            }
                            //当前的情况需要读取对应的图片的数据信息
                            Stream inforStream = null;
                            // Images are taken from the master part only, so an image stored on
                            // the layout or on the slide is not seen in this branch.
                            IEnumerable<ImagePart> bgImagePart = slideMasterPart.ImageParts;
                            foreach (ImagePart tt in bgImagePart)
                            {
                                inforStream = tt.GetStream(FileMode.Open, FileAccess.Read);
                                byte[] imageBytes = new byte[inforStream.Length];
                                inforStream.Read(imageBytes, 0, (int)inforStream.Length);
                                inforStream.Dispose();
                                string imageBase64 = Convert.ToBase64String(imageBytes);
                                //0为完全相同 1为包含
                                int compareMode = ParseInt(strOld);
                                if (compareMode == 0)
                                {
                                    if (strNew2 == imageBase64)
                                    {
                                        zhunque_ox = true;
                                        break;
                                    }
                                    zhunque_ox = false;
                                }
                                else if (compareMode == 1)
                                {
                                    //查看值是否包含
                                    if (imageBase64.Contains(strNew2))
                                    {
                                        zhunque_ox = true;
                                        break;
                                    }
                                    zhunque_ox = false;
                                }
                            }
                        }
                        else if (Flag == Localization.Messages.GetString(27122))
                        {
                            //纹理填充的情况 先把名称换成对应的值
                            string[] textureNames = new string[]
                            {
                                Localization.Messages.GetString(29130), Localization.Messages.GetString(29152),
                                Localization.Messages.GetString(29172), Localization.Messages.GetString(29182)
                            };
                            // Entry 1 of this value table uses a different message id from the
                            // slide-path texture table, so the second texture name maps to a
                            // different value here.
                            string[] textureValues = new string[]
                            {
                                Localization.Messages.GetString(29190), Localization.Messages.GetString(30516),
                                Localization.Messages.GetString(29676), Localization.Messages.GetString(29986)
                            };
                            for (int i = 0; i < 4; i++)
                            {
                                if (textureNames[i].Trim() == strNew2.Trim())
                                {
                                    strNew2 = textureValues[i];
                                    break;
                                }
                            }
                            //先看布局中的图片
                            Stream inforStream = null;
                            // Layout images take precedence: if the layout has any image part,
                            // only those are compared. The master's images are skipped even when
                            // none of the layout's images match.
                            IEnumerable<ImagePart> bgImagePart = sldLayoutPart.ImageParts;
                            if (bgImagePart == null || bgImagePart.Count() <= 0)
                            {
                                //布局中没有 取母版
                                IEnumerable<ImagePart> masterImagePart = slideMasterPart.ImageParts;
                                // The master is consulted only when the layout has no image parts
                                // at all; if the master has none either, the flag stays false.
                                if (masterImagePart == null || masterImagePart.Count() <= 0)
                                {
                                    zhunque_ox = false;
                                }
                                else
                                {
                                    foreach (ImagePart tt in masterImagePart)
                                    {
                                        inforStream = tt.GetStream(FileMode.Open, FileAccess.Read);
                                        byte[] imageBytes = new byte[inforStream.Length];
                                        inforStream.Read(imageBytes, 0, (int)inforStream.Length);
                                        inforStream.Dispose();
                                        string imageBase64 = Convert.ToBase64String(imageBytes);
                                        //0为完全相同 1为包含
                                        int compareMode = ParseInt(strOld);
                                        if (compareMode == 0)
                                        {
                                            if (strNew2 == imageBase64)
                                            {
                                                zhunque_ox = true;
                                                break;
                                            }
                                            zhunque_ox = false;
                                        }
                                        else if (compareMode == 1)
                                        {
                                            //查看值是否包含
                                            if (imageBase64.Contains(strNew2))
                                            {
                                                zhunque_ox = true;
                                                break;
                                            }
                                            zhunque_ox = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Layout images are compared with the same Base64 test and strOld
                                // mode as elsewhere, stopping at the first hit.
                                foreach (ImagePart tt in bgImagePart)
                                {
                                    inforStream = tt.GetStream(FileMode.Open, FileAccess.Read);
                                    byte[] imageBytes = new byte[inforStream.Length];
                                    inforStream.Read(imageBytes, 0, (int)inforStream.Length);
                                    inforStream.Dispose();
                                    string imageBase64 = Convert.ToBase64String(imageBytes);
                                    //0为完全相同 1为包含
                                    int compareMode = ParseInt(strOld);
                                    if (compareMode == 0)
                                    {
                                        if (strNew2 == imageBase64)
                                        {
                                            zhunque_ox = true;
                                            break;
                                        }
                                        zhunque_ox = false;
                                    }
                                    else if (compareMode == 1)
                                    {
                                        //查看值是否包含
                                        if (imageBase64.Contains(strNew2))
                                        {
                                            zhunque_ox = true;
                                            break;
                                        }
                                        zhunque_ox = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the document walk, such as a missing fill or colour element
                // or an unreadable part, is reported like every other failure and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // The result depends only on the flag: false reports the error and falls through to
            // return 0, while true returns the rule's score fltScor.
            if (!zhunque_ox)
            {
                WriteError(strBackError, strError);
            }
            else
            {
                return fltScor;
            }
            // Reached only after the error has been reported for a failed match.
            return 0;
        }
        #endregion
    }
}
