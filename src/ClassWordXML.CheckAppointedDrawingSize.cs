/*
 * Scores one rule about picture size in a Word document: it reads each picture's extent, turns it
 * into centimetres, and compares it with a target value. The rule is taken from fields that are
 * read after getruler runs. strNew1 picks either all pictures in the body or one numbered picture.
 * strNew2 picks width or height, strStar picks the comparison, and strNew3 holds the target. The
 * result is fltScor when a comparison passes, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Path = System.IO.Path;
using Environment = System.Environment;
using Convert = System.Convert;
using Control = System.Windows.Forms.Control;
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using System.IO;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.Security;
namespace GalneRa
{
    internal partial class ClassWordXML
    {
        //指定图片尺寸
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedDrawingSize(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Only a passing comparison sets this flag. If it stays false, the method writes the
            // error and returns 0.
            bool bIsFinished = false;

            //初始化评分人的范围
            if (r == null)
            {
                // A null rule returns 0 at once, without writing an error.
                return 0;
            }
            else
                //获取评分区间
                getruler(r);

            // Failures from Convert on the rule strings, such as non-numeric text, land in the
            // catch below.
            try
            {
                // When strNew1 equals this literal, every picture in the body is checked.
                // Otherwise strNew1 is parsed as the number of a single picture.
                if (strNew1 == StringResources.Literals.e8Z2cyNK3(5320))
                {
                    //检查文档中的所有图片
                    Body bd = null;
                    MainDocumentPart wbdp = wd.MainDocumentPart;	// 定义wordprocessing
                    if (wbdp != null)
                    {
                        Document wd1 = wbdp.Document;			// 读取document信息
                        if (wd1 != null)
                        {
                            bd = wd1.Body;
                        }
                    }
                    if (bd != null)
                    {
                        List<OpenXmlElement> part1 = new List<OpenXmlElement>();	//获取图片描述的列表
                        // The collected list is used only for its Count. Each picture is then
                        // fetched again by number through GetDrawingByIndex.
                        GetAppointedSlidePartElementListpicsize(bd, ref part1, new Drawing());
                        if (part1.Count > 0)
                        {
                            int RelationId = 1;
                            // Numbers run from 1 through the count. The flag is never cleared, so
                            // one passing picture is enough for the whole rule to pass.
                            while (RelationId <= part1.Count())
                            {
                                Drawing scriptImgDraw = (Drawing)GetDrawingByIndex(wd, RelationId);//需要扫描的图片描述
                                if (scriptImgDraw != null)
                                {
                                    DW.Inline InlineImg = scriptImgDraw.Inline;
                                    DW.Anchor AnchorImg = scriptImgDraw.Anchor;
                                    // A drawing with neither inline nor anchor placement ends the
                                    // scan, and the pictures after it go unchecked.
                                    if (InlineImg == null && AnchorImg == null)
                                        break;

                                    DW.Extent imgExtent = null;
                                    // Inline placement is read first; the anchor's extent is used
                                    // only when there is no inline.
                                    if (InlineImg != null)
                                        imgExtent = InlineImg.Extent;
                                    else
                                        imgExtent = AnchorImg.Extent;

                                    if (imgExtent != null)
                                    {
                                        double imgSize = 0;
                                        // Cx is the width and Cy the height, both in EMUs.
                                        // Dividing by 360000 gives centimetres rounded to two
                                        // places, so 1800000 becomes 5.00. If strNew2 matches
                                        // neither literal, imgSize stays 0 and that zero is
                                        // compared.
                                        if (strNew2 == StringResources.Literals.e8Z2cyNK3(58178))
                                        {
                                            if (imgExtent.Cx != null)
                                                imgSize = Math.Round(imgExtent.Cx.Value / 360000d, 2);
                                        }
                                        else if (strNew2 == StringResources.Literals.e8Z2cyNK3(58192))
                                        {
                                            if (imgExtent.Cy != null)
                                                imgSize = Math.Round(imgExtent.Cy.Value / 360000d, 2);
                                        }

                                        // Only the values 0, 2, 4 and 6 are handled. Any other
                                        // value reaches default and leaves the flag unchanged.
                                        int i = Convert.ToInt32(strStar);
                                        switch (i)
                                        {
                                            case 0:/* 等于 */
                                                // The match allows a tolerance of 0.1. A size of
                                                // 5.00 against a target of 5.05 differs by 0.05 and
                                                // passes. A difference of exactly 0.1 passes neither
                                                // this case nor case 6.
                                                if (Math.Abs(imgSize - Convert.ToDouble(strNew3)) < 0.1)
                                                    bIsFinished = true;
                                                break;
                                            case 2:/* 最小值*/
                                                // Both bounds are inclusive, so a size equal to the
                                                // target passes as a minimum here and as a maximum
                                                // in case 4.
                                                if (imgSize >= Convert.ToDouble(strNew3))
                                                    bIsFinished = true;
                                                break;
                                            case 4:/* 最大值*/
                                                if (imgSize <= Convert.ToDouble(strNew3))
                                                    bIsFinished = true;
                                                break;
                                            case 6:/* 不等于 */
                                                if (Math.Abs(imgSize - Convert.ToDouble(strNew3)) > 0.1)
                                                    bIsFinished = true;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                RelationId = RelationId + 1;
                            }
                        }
                    }
                }
                else
                {
                    //获取指定序号的图片
                    Drawing scriptImgDraw = (Drawing)GetDrawingByIndex(wd, Convert.ToInt32(strNew1));
                    // A missing picture leaves the flag false, so the method scores 0.
                    if (scriptImgDraw != null)
                    {
                        DW.Inline InlineImg = scriptImgDraw.Inline;
                        DW.Anchor AnchorImg = scriptImgDraw.Anchor;
                        DW.Extent imgExtent = null;

                        // If the drawing has neither placement, the extent stays null and no
                        // comparison is made.
                        if (InlineImg != null)
                            imgExtent = InlineImg.Extent;
                        else if (AnchorImg != null)
                            imgExtent = AnchorImg.Extent;

                        if (imgExtent != null)
                        {
                            double imgSize = 0;
                            if (strNew2 == StringResources.Literals.e8Z2cyNK3(58178))
                            {
                                if (imgExtent.Cx != null)
                                    imgSize = Math.Round(imgExtent.Cx.Value / 360000d, 2);
                            }
                            else if (strNew2 == StringResources.Literals.e8Z2cyNK3(58192))
                            {
                                if (imgExtent.Cy != null)
                                    imgSize = Math.Round(imgExtent.Cy.Value / 360000d, 2);
                            }

                            int i = Convert.ToInt32(strStar);
                            switch (i)
                            {
                                case 0:/* 等于 */
                                    if (Math.Abs(imgSize - Convert.ToDouble(strNew3)) < 0.1)
                                        bIsFinished = true;
                                    break;
                                case 2:/* 最小值*/
                                    if (imgSize >= Convert.ToDouble(strNew3))
                                        bIsFinished = true;
                                    break;
                                case 4:/* 最大值*/
                                    if (imgSize <= Convert.ToDouble(strNew3))
                                        bIsFinished = true;
                                    break;
                                case 6:/* 不等于 */
                                    if (Math.Abs(imgSize - Convert.ToDouble(strNew3)) > 0.1)
                                        bIsFinished = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the checks gives the same outcome as a failed rule: the error
                // is written and 0 is returned.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!bIsFinished)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached only when at least one comparison passed.
            return fltScor;
        }
    }
}
