/*
 * Scores two page-layout items by moving the active Word window into the current page's footer or
 * header and then inspecting the selection's first field and its text. Both methods return 0 for a
 * null rule. Otherwise they call getruler(r) and use the class members strNew1, strNew2, strNew3
 * and fltScor to choose between awarding fltScor and zero. Each Selection read depends on the
 * SeekView change having run first, and any exception is passed to WriteError and scored zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        //页角
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_Yejiao(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            #region 局部变量
            string oldText;
            Microsoft.Office.Interop.Word.WdFieldType wdFieldType;
            #endregion
            //得到评分细则要求
            if (r == null)
            {
                return 0;
            }
            else
            {
                // This runs only for a non-null rule and before the document is touched, so the
                // members compared below are read after it.
                getruler(r);
            }
            // Every COM access is inside this try, so an interop failure becomes a logged zero
            // instead of an exception for the caller.
            try
            {
                //光标移到页脚
                doc.ActiveWindow.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageFooter;
                //判断有没有域
                if (doc.ActiveWindow.Selection.Fields.Count == 0)
                {
                    //文档中没有域
                    return 0;
                }
                else
                {
                    //获取光标所在位置的域
                    wdFieldType = doc.ActiveWindow.Selection.Fields[1].Type;
                    //获取光标所在位置域里的内容
                    oldText = doc.ActiveWindow.Selection.Text;
                    //判断页面域里有没有自动页码
                    if (wdFieldType.ToString() != "wdFieldEmpty")
                    {
                        // The first selected field must report wdFieldEmpty. Any other type,
                        // wdFieldPage included, scores zero before the text is looked at.
                        return 0;
                    }
                    // PAGE in the selected text takes this branch. strNew3 then picks the
                    // even-page or odd-page check, and any other value falls through to full
                    // marks.
                    if (oldText.IndexOf("PAGE") != -1)
                    {
                        wdFieldType = (doc.ActiveWindow.Selection.Fields[1].Type);
                        //判断是否是偶数页
                        if ((string)strNew3 == "PAGE偶数页")
                        {
                            //点击自动域的上一个位置，直到上一个位置为自动页码(一定要保持和页码位置一致，居中或者居右)
                            while (wdFieldType.ToString() != "wdFieldPage")
                            {

                                // The type is re-read from the same first field without moving the
                                // selection, so the loop body runs at most once: a non-page type
                                // returns, and a page type ends the loop.
                                wdFieldType = (doc.ActiveWindow.Selection.Fields[1].Type);
                                if (wdFieldType.ToString() != "wdFieldPage")
                                {
                                    // The even-page branch returns 0 at this point, as does
                                    // the odd-page branch below.
                                    return 0;
                                }
                            }
                        }
                        //判断是否是奇数页
                        else if ((string)strNew3 == "PAGE奇数页")
                        {


                            while (wdFieldType.ToString() != "wdFieldPage")
                            {

                                wdFieldType = (doc.ActiveWindow.Selection.Fields[1].Type);
                                if (wdFieldType.ToString() != "wdFieldPage")
                                {
                                    return 0;
                                }
                            }
                        }
                        // Reached when strNew3 names neither parity, or when a loop ends on
                        // wdFieldPage.
                        return fltScor;
                    }
                    else if ((string)strNew1 != "")
                    {
                        //判断页脚里有没有文字

                        if ((doc.ActiveWindow.Selection.Text).Replace(" ", "") != strNew2.ToString())
                        {
                            // Spaces are stripped before the comparison, and full marks go when
                            // the text differs from strNew2. For example, "Page 1" becomes "Page1"
                            // and scores unless strNew2 is exactly "Page1".
                            return fltScor;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        // With no PAGE text and an empty strNew1, the item scores zero.
                        return 0;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }







        //页眉
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_Yemei(Microsoft.Office.Interop.Word.Document doc,Word_ScorePoint r)
        {
            string oldText;
            Microsoft.Office.Interop.Word.WdFieldType wdFieldType;
            if (r == null)
            {
                return 0;
            }
            else
            {
                getruler(r);
            }
            

            try
            {
                // This sets SeekView through ActivePane.View, which leaves the selection in the
                // current page header.
                doc.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageHeader;

                //判断页眉域是否为空 测试数据当前页眉无自动页码
                if (((doc.ActiveWindow.Selection.Text).Replace(" ", "")) == "")
                {
                    // An empty or all-space header holds no field and scores zero, as in the footer.
                    return 0;
                }
                // Field checks run only when at least one field is selected. Otherwise the item
                // scores zero.
                if (doc.ActiveWindow.Selection.Fields.Count >= 1)
                {
                    //获取光标所在处所有的域
                    wdFieldType = (doc.ActiveWindow.Selection.Fields[1].Type);
                    //5、文档页眉中的一组自动域（正奇偶）为<... {HEADING 1 \l 3}{PAGE   \* MERGEFORMAT}> 
                    //获取域里所有的内容
                    oldText = doc.ActiveWindow.Selection.Text;
                    //HEADING NumPages PAGE偶数页 PAGE奇数页 PAGE任何页
                    if (oldText.IndexOf("HEADING") != -1)
                    {
                        
                        // HEADING text first needs a wdFieldEmpty type, as in the footer. After
                        // that, the space-stripped text must differ from strNew2 to score.
                        if (wdFieldType.ToString() != "wdFieldEmpty")
                        {
                            return 0;
                        }
                        else
                        {
                            if ((doc.ActiveWindow.Selection.Text.ToString().Replace(" ", "")) != (strNew2.ToString()))
                            {
                                
                                return fltScor;
                            }
                            else return 0;
                        }
                    }
                    // 页眉里右域 必须得有自动域 AUTO   {TITLE  \* MERGEFORMAT}}{ AUTO Text
                    else if (oldText.IndexOf("TITLE") != -1)
                    {
                        

                        // TITLE text is scored on the text comparison alone, and the field type is
                        // not consulted.
                        if ((doc.ActiveWindow.Selection.Text.ToString().Replace(" ", "")) != (strNew2.ToString()))
                        {
                            
                            return fltScor;
                        }
                        else return 0;

                    }

                    else if (oldText.IndexOf("PAGE") != -1)
                    {

                        // PAGE text scores here only when the space-stripped text is empty.
                        // Otherwise control leaves the if-chain and reaches the final return.
                        if (((doc.ActiveWindow.Selection.Text).Replace(" ", "")) == "")
                        {
                            return fltScor;
                        }

                    }

                    else
                    {
                        return 0;
                    }
                }

                else
                {
                    return 0;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Only the PAGE branch with non-empty text gets here, so it also yields fltScor.
            return fltScor;
        }


    }
}
