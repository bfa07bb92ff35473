/*
 * Locates elements inside a Word document through the Open XML SDK: the first body table, a
 * drawing whose properties name contains a given value, and the run or paragraph holding the n-th
 * run that contains a given text. Each lookup follows the same chain of GetMainDocumentPart, then
 * GetDocument, then GetBody, and returns null as soon as a link in that chain is null. The drawing
 * lookup first gathers the Drawing elements below the body with a recursive collector, then
 * filters them by name. The text lookups scan only paragraphs directly under the body and runs
 * directly under those paragraphs, counting matches from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Office2010.CustomUI;
using O = DocumentFormat.OpenXml.Office;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 二.自定义成员方法
        #region 2.1 统计表格
        /// <summary>
        /// 获得指定文档中table表格集合中的第一个表格对象，也可以取集合中的其他表格对象
        /// </summary>
        /// <param name="wd">要获取表格对象的文档名称</param>
        /// <returns></returns>
        static Table GetTableInDoc(object wd)
        {
            // Only tables that are direct children of the body are seen, so tables nested in other
            // tables or in content controls are skipped; null comes back when the document or body
            // is missing or the body holds no table.
            Table tb = null;
            MainDocumentPart mainDocPart;
            Document doc;
            Body body;
            IEnumerable<Table> tables;
            //使用xml搜索目标word文档
            //获取主文档部件
            mainDocPart = (MainDocumentPart)GetMainDocumentPart(wd);
            //根据主文档部件，得到主文档
            if (mainDocPart != null)
                doc = (Document)GetDocument(mainDocPart);
            else
                return null;
            if (doc != null)
            {
                //根据主要文档部件，获得框架部件
                body = (Body)GetBody(doc);
                //根据文件框架部分，建立元素的集合表格
                if (body != null)
                    tables = body.Elements<Table>();
                else
                    return null;

                // Elements<Table>() yields an empty sequence rather than null, so FirstOrDefault
                // is what produces null when the body has no table.
                if (tables != null)
                    tb = tables.FirstOrDefault();//默认取集合中的第一个表格,要取指定的表格可用索引方式表示
                else
                    return null;
            }
            return tb;
        }
        #endregion      


        #region 2.16 获取指定类型的绘图
        /// <summary>
        /// 在当前文档里获得指定类型的绘图对象
        /// </summary>        
        /// <param name="wd">目标文档名称</param>
        /// <param name="drawingType">指定的形状类型名称</param>
        /// <returns></returns>
        static Drawing GetAppointedTypeDrawing(object wd, object drawingType)
        {
            // Stays null unless a matching drawing is found, so every early return below yields
            // null.
            Drawing drawing = null;
            List<OpenXmlElement> elementList = new List<OpenXmlElement>();

            MainDocumentPart mainDocPart;
            Document doc;
            Body body;

            //使用xml搜索目标word文档
            //获取主文档部件
            mainDocPart = (MainDocumentPart)GetMainDocumentPart(wd);
            //根据主文档部件，得到主文档
            if (mainDocPart != null)
                doc = (Document)GetDocument(mainDocPart);
            else
                return drawing;

            if (doc != null)
            {
                //根据主要文档部件，获得框架部件
                body = (Body)GetBody(doc);
            }
            else
                return drawing;

            #region 获取绘图元素并返回
            if (body != null)
            {
                // The fresh Drawing serves only as a type sample: the collector compares exact
                // runtime types, so elementList holds only Drawing elements, which lets the loop
                // below cast each entry to Drawing.
                GetAppointedSlidePartElementListpicsize(body, ref elementList, new Drawing());

            }
            else
                return drawing;

            bool exist = false;//是否存在指定类型的形状

            #region 获取的元素中如果存在名称为指定类型名称的绘图元素则返回
            // The first drawing in list order whose anchor has a DocProperties child with a
            // matching Name is returned; later matches are ignored.
            foreach (Drawing drawingElement in elementList)
            {
                // Drawings for which GetDrawingAnchor gives null are passed over; it is called
                // again below to walk that same anchor's DocProperties children.
                if (drawingElement != null && GetDrawingAnchor(drawingElement) != null)
                {
                    foreach (var docProperties in ((OpenXmlElement)GetDrawingAnchor(drawingElement)).Elements<DW.DocProperties>())
                    {
                        if (docProperties == null)
                            continue;
                        // Name.Value is read only when Name is set, since a missing name attribute
                        // leaves Name null.
                        if (docProperties.Name != null)
                        {
                            if (StringContains(docProperties.Name.Value, drawingType))
                            {
                                drawing = drawingElement;
                                exist = true;
                                break;
                            }
                            else
                                continue;
                        }
                        else
                            continue;
                    }
                    // The inner break only leaves the DocProperties loop, so this flag carries the
                    // hit out to stop the outer loop as well.
                    if (exist)//已找到指定类型的形状，退出循环，返回
                        break;
                }
                else
                    continue;
            }
            #endregion
            #endregion

            return drawing;
        }
        #endregion

        #region 2.17 获取元素集合
        /// <summary>
        /// 递归获取指定类型的元素集合
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementList"></param>
        /// <param name="elementType"></param>
        static void GetAppointedSlidePartElementListpicsize(OpenXmlElement element, ref List<OpenXmlElement> elementList, object elementType)
        {
            // Depth-first walk: each child's subtree is searched before the child itself is
            // tested, so a matching element is listed after any matching descendants. The starting
            // element is never added, only its descendants, and leaves end the recursion.
            if (element.HasChildren)
            {
                foreach (var item in element.ChildElements)
                {
                    GetAppointedSlidePartElementListpicsize(item, ref elementList, elementType);
                    // Exact GetType equality means subclasses of elementType's type do not match;
                    // elementType is used only for its type, never its content.
                    if (item.GetType() == elementType.GetType())
                    {
                        elementList.Add(item);
                    }
                }
            }
            else
                return;
        }
        #endregion

        #region 2.18 获取移动点的段落
        #endregion

        #region 获取元素集合
        /// <summary>
        /// 递归获取指定类型的元素集合
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementList"></param>
        /// <param name="elementType"></param>
        static void GetAppointedSlidePartElementListParagraph(OpenXmlElement element, ref List<OpenXmlElement> elementList, object elementType)
        {
            // Same walk and exact-type test as GetAppointedSlidePartElementListpicsize; results
            // are appended to the caller's list, so a list that already has entries keeps them and
            // grows.
            if (element.HasChildren)
            {
                foreach (var item in element.ChildElements)
                {
                    GetAppointedSlidePartElementListParagraph(item, ref elementList, elementType);
                    if (item.GetType() == elementType.GetType())
                    {
                        elementList.Add(item);
                    }
                }
            }
            else
                return;
        }
        #endregion

        #region 获取指定范围静态文本
        /// <summary>
        /// 获取指定范围文本（静态文本）,文本的位置,从1开始
        /// </summary>
        /// <param name="wd"></param>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        static Run GetAppointedRunByText(object wd, object text, int index)
        {
            // index is 1-based: each run whose inner text contains text adds one to the count,
            // however often the text occurs in it, and the run that brings the count to index is
            // returned. An index of 0 or below never matches, so null results.
            Run rn = null;
            MainDocumentPart mainDocPart;
            Document doc;
            Body body;
            int i = 0;

            //使用xml搜索目标word文档
            //获取主文档部件
            mainDocPart = (MainDocumentPart)GetMainDocumentPart(wd);
            //根据主文档部件，得到主文档
            if (mainDocPart != null)
                doc = (Document)GetDocument(mainDocPart);
            else
                return rn;
            if (doc != null)
            {
                //根据主要文档部件，获得框架部件
                body = (Body)GetBody(doc);
            }
            else
                return rn;

            if (body != null)
            {
                // Only paragraphs directly under the body and runs directly under them are
                // scanned, so text inside tables, hyperlinks or other nested containers is not
                // counted.
                IEnumerable<Paragraph> ps = body.Elements<Paragraph>();
                i = 0;
                foreach (var paragraph in ps)
                {
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        // Runs with null inner text are skipped before matching and do not advance
                        // the count.
                        if (GetInnerText(run) == null)
                            continue;
                        if (StringContains(GetInnerText(run), text))//存在目标文字
                        {
                            // For runs with texts "ab", "c", "xab" and text "ab", i becomes 1 at
                            // the first run and 2 at the third, so index 2 returns the "xab" run.
                            i++;
                            if (i == index)//匹配次数相同
                            {
                                rn = run; //返回Run对象
                                return rn;
                            }
                            else
                                continue;
                        }
                        else
                            continue;
                    }
                }
            }
            // Reached when fewer than index runs match or the chain to the body breaks, giving
            // null.
            return rn;
        }
        #endregion

        #region 获取指定文本效果的段落
        /// <summary>
        /// 获取指定文本效果的第几个段落(从文档查找，非从插入计数的段落结果来源)
        /// </summary>
        /// <param name="wd"></param>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        static Paragraph GetAppointedParagraphByTextEffect(object wd, object text, int index)
        {
            // Counting is per matching run, not per paragraph: with paragraph P1 holding two
            // matching runs and P2 one, index 1 and 2 both return P1 and index 3 returns P2.
            Paragraph para = null;
            MainDocumentPart mainDocPart;
            Document doc;
            Body body;
            int i = 0;

            //使用xml搜索目标word文档
            //获取主文档部件
            mainDocPart = (MainDocumentPart)GetMainDocumentPart(wd);
            //根据主文档部件，得到主文档
            if (mainDocPart != null)
                doc = (Document)GetDocument(mainDocPart);
            else
                return para;
            if (doc != null)
            {
                //根据主要文档部件，获得框架部件
                body = (Body)GetBody(doc);
            }
            else
                return para;

            if (body != null)
            {
                IEnumerable<Paragraph> ps = body.Elements<Paragraph>();
                i = 0;
                foreach (Paragraph paragraph in ps)
                {
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        // As in GetAppointedRunByText, runs with null inner text are skipped and
                        // leave the count unchanged.
                        if (GetInnerText(run) == null)
                            continue;
                        if (StringContains(GetInnerText(run), text))//存在目标文字
                        {
                            i++;
                            // Returning here ends both loops at once, so no flag is needed to
                            // break out of the outer paragraph loop.
                            if (i == index)//处理匹配索引
                            {
                                para = paragraph;
                                return para;
                            }
                        }
                        else
                            continue;
                    }
                }
            }
            // Null when the document chain breaks or fewer than index matching runs exist in the
            // body's direct paragraphs.
            return para;
        }
        #endregion
        #endregion
    }
}
