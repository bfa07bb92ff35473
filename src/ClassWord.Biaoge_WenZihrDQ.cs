/*
 * Grades one table-position item by checking the table named in the rule against horizontal and
 * vertical position settings in a Word document, and returns the item's score only if every
 * requested check passes. The method first calls getruler with the score point and then reads the
 * rule fields strStar, strOld, strNew1, strNew2 and strNew3. Any failed check, bad rule or
 * exception calls WriteError with strBackError and strError and returns zero, so the score is all
 * or nothing.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        #region 函数名：Biaoge_WenZihrDQ
        /// <summary>
        /// 表格(文字，横向，对齐)
        /// </summary>
        private float Biaoge_WenZihrDQ(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // a1 holds the table number taken from strStar. c1 and d1 keep the horizontal and
            // vertical positions read for the left and top cases.
            string a1 = null;
            float c1 = 0;
            float d1 = 0;

            // A null score point cannot be graded, so it gives zero before getruler or any rule
            // field is used.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // This must run before any rule field below is read, because every later check depends
            // on strStar, strOld and the strNew fields.
            getruler(r);

            // Removing the table marker BiaoshiHanzi.Biaoge leaves only the table number. For
            // example, a strStar of the marker followed by "2" gives a1 = "2".
            a1 = ((string)strStar).Replace(BiaoshiHanzi.Biaoge, "");
            // If nothing was removed, the length is unchanged and strStar did not contain the
            // marker, so the rule does not name a table.
            if (a1.Length == strStar.ToString().Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Word's Tables collection is 1-based, so a number greater than the table count cannot
            // be indexed. A zero or negative number passes this test, but the indexer then throws
            // inside the try and the catch returns zero.
            int tableNo;
            if (!int.TryParse(a1, out tableNo) || doc.Tables.Count < tableNo)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {
                // The horizontal block, including the relative-horizontal check, runs only when
                // strOld is longer than one character. If strOld matches none of the cases, no
                // horizontal alignment is checked.
                if (strOld.ToString().Length > 1)
                {
                    switch (strOld.ToString())
                    {
                        case BiaoshiHanzi.TableAlignment_Left:
                            // The left case compares text rather than numbers. It passes only when
                            // the float's string form is exactly "1.95".
                            c1 = doc.Tables[Convert.ToInt32(a1)].Rows.HorizontalPosition;
                            if (c1.ToString(System.Globalization.CultureInfo.InvariantCulture) != "1.95")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Right:
                            // For the right, center, inside and outside cases, the value Word
                            // reports must equal the WdTablePosition constant converted to float.
                            // Word reports these constants in place of a measured distance when
                            // the table is aligned that way.
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.HorizontalPosition != Convert.ToSingle(WdTablePosition.wdTableRight))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Center:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.HorizontalPosition != Convert.ToSingle(WdTablePosition.wdTableCenter))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Inside:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.HorizontalPosition != Convert.ToSingle(WdTablePosition.wdTableInside))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Outside:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.HorizontalPosition != Convert.ToSingle(WdTablePosition.wdTableOutside))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        default:
                            break;
                    }

                    // This block is nested inside the strOld test, so the relative-horizontal
                    // reference (margin, page or column) is only checked when a horizontal
                    // alignment was requested. Unknown text matches no case and passes.
                    if (strNew1.ToString().Length >= 1)
                    {
                        switch (strNew1.ToString())
                        {
                            case BiaoshiHanzi.TableAlignment_Margin:
                                // RelativeHorizontalPosition is compared as an enum, so only the
                                // exact reference named by strNew1 passes.
                                if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeHorizontalPosition != WdRelativeHorizontalPosition.wdRelativeHorizontalPositionMargin)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                                break;
                            case BiaoshiHanzi.TableAlignment_PageAlign:
                                if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeHorizontalPosition != WdRelativeHorizontalPosition.wdRelativeHorizontalPositionPage)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                                break;
                            case BiaoshiHanzi.TableAlignment_Column:
                                if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeHorizontalPosition != WdRelativeHorizontalPosition.wdRelativeHorizontalPositionColumn)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                // The vertical block is independent of the horizontal one and runs only when
                // strNew2 is longer than one character.
                if (strNew2.ToString().Length > 1)
                {
                    switch (strNew2.ToString())
                    {
                        case BiaoshiHanzi.TableAlignment_Top:
                            // The top case checks the vertical position in the same way as the
                            // left case, requiring the float's string form to be exactly "1.95".
                            d1 = doc.Tables[Convert.ToInt32(a1)].Rows.VerticalPosition;
                            if (d1.ToString(System.Globalization.CultureInfo.InvariantCulture) != "1.95")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Bottom:
                            // The bottom, center, inside and outside cases compare
                            // VerticalPosition with the matching WdTablePosition constant
                            // converted to float.
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.VerticalPosition != Convert.ToSingle(WdTablePosition.wdTableBottom))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Center:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.VerticalPosition != Convert.ToSingle(WdTablePosition.wdTableCenter))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Inside:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.VerticalPosition != Convert.ToSingle(WdTablePosition.wdTableInside))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_Outside:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.VerticalPosition != Convert.ToSingle(WdTablePosition.wdTableOutside))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        default:
                            break;
                    }

                    // strNew3 has no length test of its own. Its switch only runs inside the
                    // strNew2 block, and text that matches no case passes unchecked.
                    switch (strNew3.ToString())
                    {
                        case BiaoshiHanzi.TableAlignment_Margin:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeVerticalPosition != WdRelativeVerticalPosition.wdRelativeVerticalPositionMargin)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_PageAlign:
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeVerticalPosition != WdRelativeVerticalPosition.wdRelativeVerticalPositionPage)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        case BiaoshiHanzi.TableAlignment_ParagraphAlign:
                            // Vertical position can also be relative to the paragraph, which the
                            // horizontal checks do not offer. Here the column option is replaced
                            // by paragraph.
                            if (doc.Tables[Convert.ToInt32(a1)].Rows.RelativeVerticalPosition != WdRelativeVerticalPosition.wdRelativeVerticalPositionParagraph)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                // Any exception from the Word interop calls or from Convert.ToInt32 inside the
                // try, such as an out-of-range table index, is logged like a failed check and
                // scores zero.
                WriteError((string)strBackError, (string)strError);

                return 0;
            }
            // This is reached only when every check selected by the rule fields has passed, and it
            // awards the full fltScor.
            return fltScor;
        }
        #endregion
    }
}
