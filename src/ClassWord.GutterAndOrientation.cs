/*
 * Grades two page-setup items of a Word document against a score point's standard answer: gutter
 * position with gutter distance, and paper orientation. Each method calls getruler(r) and then
 * reads strOld, strNew1 and strNew2 to learn what the standard expects. It then compares those
 * values with doc.PageSetup. It returns fltScor only when every applicable check passes. A null r,
 * a failed check or any thrown exception calls WriteError(strBackError, strError) and returns 0.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;


namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Word判断页面设置中“装订线位置”及“装订线距离”与标准一致
        /// </summary>
        /// <param name="doc">当前Doc</param>
        /// <param name="r">相应标准答案（开始和结束文本区域）</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Yemian_Zhuangdingxianwz(Document doc, Word_ScorePoint r)
        {
            // A null score point logs an error and scores zero without calling getruler.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            else
            {
                // getruler(r) runs before strOld, strNew1 or strNew2 is read, and Result stays 0
                // on every early return below.
                getruler(r);
                float Result = 0;
                try
                {
                    //标准中的装订线位置只能是两种之一
                    if (!this.strOld.Equals(Convert.ToString(60554)) && !this.strOld.Equals(Convert.ToString(12300)))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return Result;
                    }

                    string Str = "";        //标准中的装订线距离（不含单位）
                    string Str_Unit = "";   //标准中的单位

                    // When strNew1 is not the string form of 9500, Str is strNew1 with every
                    // occurrence of the string form of 26652 removed, and Str_Unit is set only if
                    // that removal shortened the text.
                    if (!this.strNew1.Equals(Convert.ToString(9500)))
                    {
                        Str = this.strNew1.ToString().Replace(Convert.ToString(26652), "");
                        if (Str.Length < this.strNew1.ToString().Length)
                        {
                            Str_Unit = Convert.ToString(52450);
                        }
                    }

                    // strNew2 replaces Str only when Str still equals strNew1, that is, when the
                    // strNew1 step removed nothing.
                    if (!this.strNew2.Equals(Convert.ToString(9500)))
                    {
                        if (Str.Equals(this.strNew1))
                        {
                            Str = this.strNew2.ToString().Replace(Convert.ToString(52450), "");
                            if (Str.Length < this.strNew2.ToString().Length)
                            {
                                Str_Unit = Convert.ToString(52450);
                            }
                            double Number_Word = Convert.ToDouble(Str) / 28.35;
                            Str = Number_Word.ToString(Convert.ToString(26428));
                        }

                        // An empty number or missing unit fails the item only on this strNew2
                        // path; when strNew2 is the string form of 9500, Str_Unit is never
                        // checked.
                        if (Str == "" || Str_Unit == "")
                        {
                            WriteError((string)strBackError, (string)strError);
                            return Result;
                        }
                    }

                    // strOld decides which GutterStyle text the document must report; the two
                    // branches differ only in that expected text.
                    if (this.strOld.Equals(Convert.ToString(60554)))
                    {
                        // GutterStyle is compared through its ToString text against the string
                        // form of 65226.
                        if (!doc.PageSetup.GutterStyle.ToString().Equals(Convert.ToString(65226)))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return Result;
                        }

                        // When strNew1 is the string form of 9500, the distance check is skipped,
                        // so only the gutter position is graded.
                        if (!this.strNew1.Equals(Convert.ToString(9500)))
                        {
                            float Number_Doc;   //当前数据
                            bool Xiangfu;
                            //获取Word中“装订线距离”赋给Number_Doc
                            Number_Doc = Convert.ToSingle(doc.PageSetup.Gutter.ToString()) / 28.35F;
                            // PageSetup.Gutter is in points, and dividing by 28.35 gives
                            // centimetres: a gutter of 42.525 points gives 1.5. When the plain
                            // text of that result equals the string form of 9500, the standard is
                            // compared with zero directly.
                            if (Convert.ToString(Number_Doc).Equals(Convert.ToString(9500)))
                            {
                                Xiangfu = 0F == Convert.ToSingle(Str);
                            }
                            else
                            {
                                // Otherwise the document value is formatted with the format string
                                // from the string form of 26428 and parsed back. It is then tested
                                // for exact float equality with Str, so both sides must agree at
                                // that precision.
                                Xiangfu = Convert.ToSingle(Number_Doc.ToString(Convert.ToString(26428))) == Convert.ToSingle(Str);
                            }

                            if (!Xiangfu)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return Result;
                            }
                        }
                    }

                    // Same checks as the branch above, but the document's GutterStyle text must
                    // equal the string form of 65258.
                    if (this.strOld.Equals(Convert.ToString(12300)))
                    {
                        if (!doc.PageSetup.GutterStyle.ToString().Equals(Convert.ToString(65258)))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return Result;
                        }

                        if (!this.strNew1.Equals(Convert.ToString(9500)))
                        {
                            float Number_Doc;   //当前数据
                            bool Xiangfu;
                            //获取Word中“装订线距离”赋给Number_Doc
                            Number_Doc = Convert.ToSingle(doc.PageSetup.Gutter.ToString()) / 28.35F;
                            if (Convert.ToString(Number_Doc).Equals(Convert.ToString(9500)))
                            {
                                Xiangfu = 0F == Convert.ToSingle(Str);
                            }
                            else
                            {
                                Xiangfu = Convert.ToSingle(Number_Doc.ToString(Convert.ToString(26428))) == Convert.ToSingle(Str);
                            }

                            if (!Xiangfu)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return Result;
                            }
                        }
                    }

                    // This line is reached only when every applicable check passed, and it awards
                    // the item's full score.
                    Result = fltScor;
                    return Result;
                }
                catch
                {
                    // Any exception, such as a failed number parse or a failing call on doc, logs
                    // the error and scores zero.
                    WriteError((string)strBackError, (string)strError);
                    return Result = 0;
                }
            }
        }

        /// <summary>
        /// Word判断页面设置中“纸张方向”与标准一致
        /// </summary>
        /// <param name="doc">当前Doc</param>
        /// <param name="r">相应标准答案（开始和结束文本区域）</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Yemian_Zhixinfx(Document doc, Word_ScorePoint r)
        {
            WdOrientation iTag;
            float Result = 0;
            // A null score point logs an error and scores zero before getruler is called.
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return Result;
            }
            this.getruler(r);

            try
            {
                // strNew1 selects the expected orientation: "竖直" requires portrait and "横向"
                // requires landscape. Any other text fails the item without reading the document.
                if (this.strNew1.Equals("竖直"))
                {
                    //获取标准中的方向是“纵向”
                    if (this.strNew1.Equals("竖直"))
                    {
                        iTag = doc.PageSetup.Orientation;

                        // The orientation is matched by the name of its WdOrientation value. The
                        // opposite orientation, or any other value, logs an error and gives 0.
                        if (iTag.ToString().Equals("wdOrientPortrait"))
                        {
                            //成功显示分数
                            Result = fltScor;
                        }
                        else if (iTag.ToString().Equals("wdOrientLandscape"))
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            Result = 0F;
                        }
                        else
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            Result = 0F;
                        }
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        Result = 0F;
                    }
                }
                else
                {
                    if (this.strNew1.Equals("横向"))
                    {
                        //获取标准中的方向是“横向”
                        if (this.strNew1.Equals("横向"))
                        {
                            // Same test as the portrait branch, with the expected and opposite
                            // names swapped.
                            iTag = doc.PageSetup.Orientation;

                            //判断文件中的方向是否横向
                            if (iTag.ToString().Equals("wdOrientLandscape"))
                            {
                                //成功显示分数
                                Result = fltScor;
                            }
                            else if (iTag.ToString().Equals("wdOrientPortrait"))
                            {
                                this.WriteError((string)this.strBackError, (string)this.strError);
                                Result = 0F;
                            }
                            else
                            {
                                this.WriteError((string)this.strBackError, (string)this.strError);
                                Result = 0F;
                            }
                        }
                        else
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            Result = 0F;
                        }
                    }
                    else
                    {
                        // strNew1 is neither "竖直" nor "横向", so the standard names no known
                        // orientation and the item fails.
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        Result = 0F;
                    }

                }
            }
            catch
            {
                // A failure while reading doc.PageSetup logs the error and scores zero; every path
                // then reaches the single return after the try.
                this.WriteError((string)this.strBackError, (string)this.strError);
                Result = 0F;
            }
            return Result;
        }
    }
}
