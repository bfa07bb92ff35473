/*
 * Grades three page-setup rules on a Word document: orientation, vertical alignment and section
 * start. Each method passes its Word_ScorePoint to getruler, then branches on the rule code in
 * strNew1 and compares one doc.PageSetup property with what that code requires. A mismatch, an
 * unlisted code or any exception while reading the property sends strBackError and strError to
 * WriteError and sets the shared fltScor to 0. A match leaves fltScor unchanged and returns it. A
 * null rule records the error and returns 0.
 */
using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        #region 页面设置 110（失分）
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_WordFormat(Word.Document doc, Word_ScorePoint r)
        {
            if (r != null)
            {
                // Every later read of strNew1, fltScor and the error strings comes after this
                // call, so it has to stay first inside the null check.
                getruler(r);
                try
                {
                    // Only the codes 21A and 24A have a branch here; any other code falls to the
                    // final else and loses the point.
                    if (strNew1.Equals("21A"))
                    {
                        if (doc.PageSetup.Orientation != Word.WdOrientation.wdOrientPortrait)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else if (strNew1.Equals("24A"))
                    {
                        if (doc.PageSetup.Orientation != Word.WdOrientation.wdOrientLandscape)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltScor = 0;
                    }
                }
                catch
                {
                    // An exception while reading PageSetup through interop is treated the same as
                    // a wrong setting.
                    WriteError((string)strBackError, (string)strError);
                    fltScor = 0;
                }
                return fltScor;
            }
            else
            {
                // getruler is not called on this path, so WriteError gets whatever error strings
                // the fields already hold, and the result is a fixed 0 rather than fltScor.
                WriteError((string)strBackError, (string)strError);
            }
            return 0;
        }


        #region 版式布局 60（310失分）
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_BanShidqfs(Word.Document doc, Word_ScorePoint r)
        {
            if (r != null)
            {
                getruler(r);
                try
                {
                    if (strNew1.Equals("21I"))
                    {
                        // ToString on the interop enum gives the member name, so the check
                        // compares names. For example, a vertically centred page gives
                        // wdAlignVerticalCenter, which fails both 21I and 24I.
                        if (doc.PageSetup.VerticalAlignment.ToString().Equals("wdAlignVerticalTop"))
                        {
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else if (strNew1.Equals("24I"))
                    {
                        // Under 24I only justified alignment passes, so a top-aligned page, which
                        // 21I requires, scores 0 here.
                        if (doc.PageSetup.VerticalAlignment.ToString().Equals("wdAlignVerticalJustify"))
                        {
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltScor = 0;
                    }
                }
                catch
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScor = 0;
                }
                // On a match fltScor is untouched, so the method returns whatever score is held
                // for this rule.
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
            }
            return 0;

        }
        #endregion

        #region 版式部数 65(310)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_BanShijeqswz(Word.Document doc, Word_ScorePoint r)
        {
            if (r != null)
            {
                getruler(r);
                try
                {
                    if (strNew1.Equals("21F"))
                    {
                        // 21F requires sections to start with no break, while 24F requires a new
                        // page. For example, wdSectOddPage fails both codes.
                        if (doc.PageSetup.SectionStart.ToString().Equals("wdSectNoBreak"))
                        {
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else if (strNew1.Equals("24F"))
                    {
                        if (doc.PageSetup.SectionStart.ToString().Equals("wdSectNewPage"))
                        {
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScor = 0;
                        }
                    }
                    else
                    {
                        // An unlisted code costs the point, just as a wrong setting would.
                        WriteError((string)strBackError, (string)strError);
                        fltScor = 0;
                    }
                }
                catch
                {
                    // A failure while reading SectionStart also costs the point.
                    WriteError((string)strBackError, (string)strError);
                    fltScor = 0;
                }
                return fltScor;
            }
            else
            {
                // As in the other two methods, a null rule skips getruler and the check, and the
                // method returns 0.
                WriteError((string)strBackError, (string)strError);
            }
            return 0;
        }
        #endregion

        #endregion
    }
}
