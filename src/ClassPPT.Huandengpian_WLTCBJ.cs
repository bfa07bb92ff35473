/*
 * Turns the expected fill name held in strNew1 into the name the interop enumeration reports, then
 * reads the live presentation's background fill and compares it. The mapping step must come before
 * the comparison, because strNew1 is overwritten in place and the comparisons read it afterward.
 * Every failure path writes the same error and scores zero.
 */
using System;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        /// <summary>
        /// Returns fltScor on a match, or 0 after calling WriteError, so the caller always gets a
        /// score back.
        /// </summary>
        private float Huandengpian_WLTCBJ(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            // A null scoring point is rejected before getruler runs, so no rule fields are
            // touched.
            if (r == null)  //验证输入参数
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {
                // The "str_7898" mode uses a 24-entry table and every other mode uses a 48-entry
                // table, so the same expected name can map differently per mode.
                if (strOld.ToString() == "str_7898")
                {
                    string[] strList1, strList2;
                    strList1 = new[]{
                        "str_8126", "str_8136", "str_8146", "str_8156", "str_8164", "str_8178",
                        "str_36010", "str_8206", "str_36024", "str_36036", "str_8244", "str_8256",
                        "str_8264", "str_8276", "str_8284", "str_3580", "str_8294", "str_8302",
                        "str_8310", "str_8322", "str_8330", "str_8340", "str_8348", "str_8356"};
                    strList2 = new[]{
                        "str_8368", "str_8410", "str_8460", "str_8502", "str_8546", "str_8592",
                        "str_8638", "str_8684", "str_8722", "str_8776", "str_8830", "str_36048",
                        "str_8912", "str_8950", "str_8986", "str_9020", "str_9060", "str_9110",
                        "str_9150", "str_9194", "str_9226", "str_9258", "str_9294", "str_9324"};

                    // The two arrays are parallel, so index i pairs an input name with its
                    // replacement. A name found in neither array leaves strNew1 unchanged, and the
                    // comparison then uses the raw name. The loop does not stop at a match. No
                    // replacement value appears in strList1, so a later index cannot match again.
                    for (int i = 0; i < 24; i++)
                    {
                        if (strNew1.ToString() == strList1[i])
                        {
                            strNew1 = strList2[i];
                        }
                    }
                }
                else
                {
                    string[] strList1, strList2;
                    strList1 = new[]{
                        "str_3176", "str_3264", "str_3358", "str_3438", "str_3524", "str_3612",
                        "str_3184", "str_3274", "str_36088", "str_3448", "str_3534", "str_3622",
                        "str_3194", "str_3284", "str_3368", "str_3458", "str_3544", "str_3632",
                        "str_3210", "str_3300", "str_3384", "str_3474", "str_3558", "str_3646",
                        "str_3222", "str_3312", "str_3394", "str_3484", "str_3570", "str_3658",
                        "str_3236", "str_3326", "str_3404", "str_3494", "str_3580", "str_3668",
                        "str_3246", "str_36098", "str_3416", "str_3506", "str_3590", "str_3684",
                        "str_3254", "str_3348", "str_3428", "str_3514", "str_36110", "str_3692"};
                    strList2 = new[]{
                        "str_3704", "str_4082", "str_4464", "str_4878", "str_5280", "str_5652",
                        "str_3744", "str_4124", "str_4506", "str_4920", "str_5322", "str_5694",
                        "str_3786", "str_4166", "str_4548", "str_4962", "str_5364", "str_5736",
                        "str_3852", "str_4228", "str_4612", "str_5022", "str_5428", "str_5796",
                        "str_3902", "str_4282", "str_4664", "str_5078", "str_5476", "str_5848",
                        "str_3970", "str_4346", "str_4720", "str_5130", "str_5526", "str_5898",
                        "str_4006", "str_4378", "str_4770", "str_5184", "str_5560", "str_5932",
                        "str_4040", "str_4422", "str_4820", "str_5222", "str_5598", "str_5968"};

                    // This is the same parallel-array lookup over 48 entries, written as a while
                    // loop.
                    int s = 0;
                    while (s < 48)
                    {
                        if (strNew1.ToString() == strList1[s])
                        {
                            strNew1 = strList2[s];
                        }
                        s = s + 1;
                    }
                }

                // Slides is indexed from 1, so a slide number of 3 needs at least 3 slides. A
                // non-numeric strSlider makes Convert.ToInt32 throw, which is handled by the catch
                // below.
                if (ppt.Slides.Count >= Convert.ToInt32(strSlider.ToString()))
                {
                    // In this case only the master's PresetTexture is checked, and the slide
                    // number matters only for the count test above.
                    if (strNew3.ToString() == "str_36002")
                    {
                        if (ppt.SlideMaster.Background.Fill.PresetTexture.ToString() == strNew1.ToString())
                        {
                            return fltScor;
                        }
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }

                    PowerPoint.Slide slide = ppt.Slides[Convert.ToInt32(strSlider)];
                    // In the "str_7898" mode the slide check compares the fill Type and the
                    // slide's PresetTexture against the mapped strNew1.
                    if (strOld.ToString() == "str_7898")
                    {
                        if (slide.Background.Fill.Type.ToString() == "str_36124"
                            && slide.Background.Fill.PresetTexture.ToString() == strNew1.ToString())
                        {
                            return fltScor;
                        }
                    }
                    else
                    {
                        // Otherwise the slide's Pattern enumeration name must equal the translated
                        // name exactly.
                        if (slide.Background.Fill.Pattern.ToString() == strNew1.ToString())
                        {
                            return fltScor;
                        }
                    }
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                // Any exception here, including COM errors from the interop calls or a slide index
                // below 1, is scored as a wrong answer rather than propagated.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
