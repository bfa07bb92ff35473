/*
 * Grades three kinds of PowerPoint answer: the presentation's design template, the layout of all
 * slides or of one slide, and whether given text sits on a required slide. Each grader first loads
 * the scoring rule into shared fields with getruler, then reads the expected values, target slide
 * and score from those fields. Every failure path writes the same error pair through WriteError
 * and returns 0. Success returns fltScor.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using NCREOne_Client;

namespace GalneRa
{
    partial class ClassPPT
    {
        #region        PPT模板

        /// <summary>
        /// Passes only when the presentation's template name, trimmed, equals the trimmed expected
        /// name in strNew1.
        /// </summary>
        private float Huandengpian_Mob(Presentation ppt, PPT_ScorePoint r)
        {
            if (r != null)
            {
                // getruler must run before any shared field below (strNew1, fltScor, the error
                // strings) is read, because all three graders take their rule values through those
                // same fields.
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {
                // An empty expected name fails outright, so it can never match a presentation
                // whose template name is also empty.
                if (Convert.ToString(strNew1).Length < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // A presentation with no slides fails whatever its template.
                if (ppt.Slides.Count < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                if (StaticConfigEx.Trim(Convert.ToString(ppt.TemplateName)) == StaticConfigEx.Trim(Convert.ToString(strNew1)))
                {
                    return fltScor;
                }

                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            catch
            {
                // Any exception, such as a COM failure while reading the presentation, is scored
                // as a wrong answer instead of propagating.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

        }
        #endregion

        #region     PPT版式类型

        /// <summary>
        /// Checks slide layouts; an empty strSlider means every slide must match, otherwise only
        /// the slide numbered by strSlider is checked.
        /// </summary>
        private float Huandengpian_Bans(Presentation ppt, PPT_ScorePoint r)
        {
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {
                // arrShu and arrStr are parallel arrays of 34 entries each: the display name at
                // index i maps to the layout name at the same index, and the fixed loop bound
                // below depends on that length.
                string[] arrShu = { "msoLayoutBlank","msoLayoutChartAndText"        , "msoLayoutChartAndTwoContent"       , "msoLayoutChartOnly"         ,
            "msoLayoutClipArtAndText"      , "msoLayoutClipArtAndVerticalText" , "msoLayoutComparison"               , "msoLayoutCustom"            ,
            "msoLayoutFourObjects"         , "msoLayoutLargeObject"            , "msoLayoutMixed"                    , "msoLayoutMovieAndText"      ,
            "msoLayoutObject"              , "msoLayoutObjectAndText"          , "msoLayoutObjectAndTwoObjects"      , "msoLayoutObjectOverText"    ,
            "msoLayoutObjectOverTextx"      , "msoLayoutOrgchart"               , "msoLayoutPictureText"              , "msoLayoutTable"             ,
            "msoLayoutText"                , "msoLayoutTextAndChart"           , "msoLayoutTextAndClipArt"           , "msoLayoutTextAndMediaClipArt"      ,
            "msoLayoutTextAndObject"       , "msoLayoutTextAndObjectOverTexts" , "msoLayoutTextAndTwoContent"        , "msoLayoutTextAndTwoObjects"  ,
            "msoLayoutTextAndVerticalText" , "msoLayoutTextOverObject"         , "msoLayoutThreeObjects"             , "msoLayoutTitle"             ,
            "msoLayoutTitleOnly"           , "msoLayoutTwoColumnText"};
                string[] arrStr ={"空白","图表和文本","图表与两项内容","仅图表",
            "剪贴画和文字","剪贴画的垂直文字"    ,"比较"    ,"自定义",
            "四个对象"    ,"大对象",   "混合",    "影片和文本",
            "对象"        ,"对象和文本"  ,"对象和两个对象","对象等于文本",
            "对象等于文本(对象在文字上方)" ,"组织结构图头音  "    ,"图片和文本"   ,"表格",
            "文本"      ,"文本和图表"     ,"文本和剪贴画"   ,"文本和媒体剪辑",
            "文本和对象"    ,"文本与对象或文本" ,"文本和两个内容" ,"文本与两个对象",
            "文本与垂直文本","文本等于对象" ,"三个对象" ,"标题"      ,
            "仅限标题"    ,"两栏文本"};

                if (Convert.ToString(strNew1).Length < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // Example: strNew1 "空白" matches index 0 and is overwritten with "msoLayoutBlank".
                // A name not in the table is left unchanged and compared as given.
                for (int i = 0; i < 34; i++)
                {
                    if (Convert.ToString(arrStr[i]) == Convert.ToString(strNew1))
                    {
                        strNew1 = Convert.ToString(arrShu[i]);
                        break;
                    }
                }
                // Slide numbers are 1-based, so strSlider "5" on a 3-slide deck fails here before
                // any indexing. A non-numeric value makes Convert.ToInt32 throw, which is caught
                // below.
                if (Convert.ToString(strSlider).Length > 0 && ppt.Slides.Count < Convert.ToInt32(strSlider))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                if (Convert.ToString(strSlider).Length == 0)
                {
                    // A single mismatching slide fails the whole rule. With no slides the loop
                    // does not run and the method falls through to the full score.
                    foreach (Slide c in ppt.Slides)
                    {
                        PpSlideLayout a = c.Layout;
                        if (a.ToString() != Convert.ToString(strNew1))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }

                }
                if (Convert.ToString(strSlider).Length > 0)
                {
                    // An index of 0 or below throws, and the exception is scored as an error in
                    // the catch.
                    PpSlideLayout b = ppt.Slides[Convert.ToInt32(strSlider)].Layout;
                    if (b.ToString() == Convert.ToString(strNew1))
                    {
                        return fltScor;
                    }

                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Reached only when strSlider is empty and no slide mismatched.
                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

        }

        #endregion

        #region     PPT位置

        /// <summary>
        /// Checks text placement: strNew3 holds the expected text and strNew1 holds the required
        /// 1-based slide number.
        /// </summary>
        private float Huandengpian_YiD(Presentation ppt, PPT_ScorePoint r)
        {
            if (r != null)
            {
                getruler(r);

            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {
                if (Convert.ToString(strNew3).Length < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Example: strNew1 "4" on a 3-slide deck fails here. Non-numeric strNew1 throws
                // and is caught.
                if (ppt.Slides.Count < 1 || ppt.Slides.Count < Convert.ToInt32(Convert.ToString(strNew1)))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // j records whether the text was found at all. Because a match on any other slide
                // returns 0 at once, passing needs at least one match, and every match must be on
                // the required slide.
                bool j = false;
                foreach (Slide sld in ppt.Slides)
                {
                    foreach (Shape shp in sld.Shapes)
                    {
                        MsoTriState a = shp.TextFrame.HasText;
                        if (a.ToString() == "" && Convert.ToString(shp.TextFrame.TextRange.Text) == Convert.ToString(strNew3))
                        {
                            j = true;
                            // SlideIndex is the slide's 1-based position in the presentation,
                            // which is the same numbering as strNew1.
                            if (sld.SlideIndex != Convert.ToInt32(strNew1))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }
                }
                if (j)
                {
                    return fltScor;
                }

                // Text that was never found on any slide scores 0.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        #endregion
    }
}
