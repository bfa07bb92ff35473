/*
 * Grades two PowerPoint scoring points against an open presentation: slide-show settings, and
 * slide background colour with master-background use. Each method first calls getruler with the
 * score point, then reads fields such as strSlider, strShape and strNew1 to learn which checks
 * apply. Checks run in a fixed order, and the first failed check calls WriteError with
 * strBackError and strError and returns 0. Only when every check passes is fltScor returned. Both
 * methods wrap the presentation reads in try/catch, so any exception is graded the same way as a
 * failed check.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        //课程PPT 2幻灯片放映 方正书宋_GBK
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_FYFangS(Presentation ppt, PPT_ScorePoint r)
        {
            //检查空数据
            if (null == r)
            {
                // A null score point is rejected before getruler runs, so the error fields are
                // passed as they stand at that moment.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            //获得标尺
            getruler(r);

            // Any exception inside this block is caught below and graded as zero.
            try
            {
                //查看是否有幻灯片
                if (ppt.Slides.Count < 1)
                {   //无幻灯片，报错
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                //放映类型要求
                string strMode = (string)strSlider;
                // strSlider selects the show-type rule; any value other than the three modes skips
                // the show-type check.
                if (strMode == "放映方式一")
                {
                    if (ppt.SlideShowSettings.ShowType != PpSlideShowType.ppShowTypeSpeaker)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else if (strMode == "放映方式二")
                {
                    PpSlideShowType numShow = ppt.SlideShowSettings.ShowType;
                    // The show type passes here only if its enum name, with its last character
                    // removed, equals ppShowTypeWindow's name. A name that is ppShowTypeWindow
                    // plus one trailing character is therefore accepted.
                    if (numShow.ToString().Length > PpSlideShowType.ppShowTypeWindow.ToString().Length)
                    {
                        //去掉末位字符后比较
                        string strName = ppt.SlideShowSettings.ShowType.ToString();
                        if (strName.Substring(0, strName.Length - 1) != PpSlideShowType.ppShowTypeWindow.ToString())
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else if (ppt.SlideShowSettings.ShowType != PpSlideShowType.ppShowTypeWindow)
                    {
                        // Here the type is not ppShowTypeWindow and its name is no longer than
                        // that one, so its name must equal this fixed text or the point fails.
                        numShow = ppt.SlideShowSettings.ShowType;
                        if (numShow.ToString() != "常规演讲者放映")
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                }
                else if (strMode == "放映方式三")
                {
                    if (ppt.SlideShowSettings.ShowType != PpSlideShowType.ppShowTypeKiosk)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                //判断循环放映
                if ((Convert.ToString(strShape) == "非独立轮换放映") && (ppt.SlideShowSettings.LoopUntilStopped == Microsoft.Office.Core.MsoTriState.msoFalse))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if ((Convert.ToString(strShape) == "独立轮换放映") && (ppt.SlideShowSettings.LoopUntilStopped == Microsoft.Office.Core.MsoTriState.msoTrue))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                //判断旁白
                if ((Convert.ToString(strNew1) == "非独立轮换放映") && (ppt.SlideShowSettings.ShowWithNarration == Microsoft.Office.Core.MsoTriState.msoTrue))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if ((Convert.ToString(strNew1) == "独立轮换放映") && (ppt.SlideShowSettings.ShowWithNarration == Microsoft.Office.Core.MsoTriState.msoFalse))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                //判断动画
                if ((Convert.ToString(strNew2) == "非独立轮换放映") && (ppt.SlideShowSettings.ShowWithAnimation == Microsoft.Office.Core.MsoTriState.msoTrue))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if ((Convert.ToString(strNew2) == "独立轮换放映") && (ppt.SlideShowSettings.ShowWithAnimation == Microsoft.Office.Core.MsoTriState.msoFalse))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;
            }
            catch//不满足全部条件
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        //课程背景 PPT 3
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Beij(Presentation ppt, PPT_ScorePoint r)
        {
            //检查空数据
            if (null == r)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            //获得标尺
            getruler(r);

            try
            {
                // strN and strF are parallel arrays: when strNew1 equals strN[i], it is replaced
                // by strF[i]. For example, "黑色 (文字 1)" becomes "文字1，黑色*". No strF entry equals an
                // strN entry, so strNew1 is replaced at most once.
                string[] strN = new string[9] { "白色(背景 1)", "水绿色 (强调文字颜色 5)", "黑色 (文字 1)", "蓝灰，文字 2，淡色 90%", "苍青色，着色 1", "苍青色，背景 2，深色 10%", "金色，着色 2, 深色 50%", "橄榄色，强调文字颜色 3，深色 25%", "蓝色，文字 2，淡色 80%" };
                string[] strF = new string[9] { "背景1，白色*", "水绿色，强调文字颜色5*", "文字1，黑色*", "文字2，蓝灰，淡色90%*", "背景2，苍青色，深色10%*", "背景2，苍青色，淡色88%*", "着色2，金色，深色50%*", "着色3，橄榄色，深色25%*", "文字2，蓝灰，淡色80%*" };
                for (int i = 0; i < 9; i++)
                {
                    if (Convert.ToString(strNew1) == strN[i])  //转换颜色名称
                    {
                        strNew1 = strF[i];
                    }
                }
                // strSlider must parse as an integer. Text that is not a number throws and scores
                // zero. A count below the requested slide number also fails.
                if (ppt.Slides.Count < Convert.ToInt32(Convert.ToString(strSlider)))
                {   //幻灯片不足，报错
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // With "是", every slide is checked; otherwise only the slide numbered strSlider is
                // checked.
                if (Convert.ToString(strNew3) == "是")
                {
                    //迭代slides 每一页循环
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide ppStd in ppt.Slides)
                    {
                        // The scheme colour's enum name must equal the mapped strNew1 text
                        // exactly; the first slide that differs ends grading.
                        PpColorSchemeIndex s = ppStd.Background.Fill.ForeColor.SchemeColor;
                        //判断该幻灯片颜色
                        if (s.ToString() != Convert.ToString(strNew1))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        // On every slide, "非独立轮换放映" requires the slide not to follow the master
                        // background, and "独立轮换放映" requires it to follow it.
                        if (Convert.ToString(strNew2) == "非独立轮换放映")
                        {
                            if (ppStd.FollowMasterBackground == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                        if (Convert.ToString(strNew2) == "独立轮换放映")
                        {
                            if (ppStd.FollowMasterBackground == Microsoft.Office.Core.MsoTriState.msoFalse)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }
                }
                else
                {
                    // Slides are indexed from 1, so a strSlider of 0 throws here and is caught as
                    // a zero score.
                    Microsoft.Office.Interop.PowerPoint.Slide ppStd = ppt.Slides[Convert.ToInt32(strSlider)];
                    //判断该幻灯片颜色
                    PpColorSchemeIndex s = ppStd.Background.Fill.ForeColor.SchemeColor;
                    if (s.ToString() != Convert.ToString(strNew1))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    //判断是否沿用母版背景
                    if ((Convert.ToString(strNew2) == "非独立轮换放映") && (ppStd.FollowMasterBackground == Microsoft.Office.Core.MsoTriState.msoTrue))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    if ((Convert.ToString(strNew2) == "独立轮换放映") && (ppStd.FollowMasterBackground == Microsoft.Office.Core.MsoTriState.msoFalse))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                // The full score is returned only after every applicable check has passed.
                return fltScor;
            }
            catch//不满足全部条件
            {
                // COM failures and conversion failures reach this handler and are graded as an
                // error with zero score.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
