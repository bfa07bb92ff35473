/*
 * Looks up single elements in a Word OpenXML package: a table cell by position, a footer reference
 * for a section, a style, a numbering instance, an abstract numbering and a style's run
 * properties. The document lookups take the document as an untyped object and get the main
 * document part through TraversalWord_Factory. They then walk down the part tree with a null check
 * at each level and return null as soon as a level is missing or nothing matches. The footer
 * lookup instead works on a list of section properties supplied by the caller. It recurses across
 * sections and footer types to decide which reference applies. Lookups by id, name or type return
 * the first matching element and ignore later duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
    /// <summary>
    /// Microsoft Word OpenXML 针对Word结构的类库
    /// </summary>
    partial class ClassWordXML
    {
        #region 针对Word结构接口函数

        /// <summary>
        /// 得到指定Word文档对象的某表格对象的单元格对象
        /// </summary>
        /// <param name="wd">WordprocessingDocument对象</param>
        /// <param name="tableIndex">表格索引，从0开始</param>
        /// <param name="rowIndex">单元格对象的行索，从1开始</param>
        /// <param name="columnIndex">单元格对象的列索引，从1开始</param>
        /// <returns>TableCell对象</returns>
        private static TableCell GetAppointedTableCellInAppointedeTable(Object wd, int tableIndex, int rowIndex, int columnIndex)
        {
            // The table index is zero-based but row and column are one-based, so zero is rejected
            // only for rows and columns; bad input yields null rather than an exception.
            if ((null == wd) || (tableIndex < 0) || (rowIndex < 1) || (columnIndex < 1))
            {
                return null;
            }

            try
            {
                // If the element returned for tableIndex is not a Table, the cast throws
                // InvalidCastException, which the catch below absorbs, so the method returns null.
                Table table = (Table)TraversalWord_Factory.GetAppointedBodyElementInWord(wd, tableIndex);
                if (null == table)
                {
                    return null;
                }

                // Only direct TableRow children are counted; Count() and then ElementAt() each
                // enumerate the rows.
                IEnumerable<TableRow> tableRowList = table.Elements<TableRow>();
                if ((null == tableRowList) ||
                    (tableRowList.Count() < rowIndex))
                {
                    return null;
                }

                // The one-based index is converted to a position: rowIndex 3 takes the row at
                // position 2. For a row holding 4 direct cells, columnIndex 5 fails the count
                // check and returns null.
                IEnumerable<TableCell> tableCellList = tableRowList.ElementAt(rowIndex - 1).Elements<TableCell>();
                if ((null == tableCellList) ||
                    (tableCellList.Count() < columnIndex))
                {
                    return null;
                }

                return tableCellList.ElementAt(columnIndex - 1);
            }
            catch (Exception ex)
            {
            }

            // Reached only when an exception was caught above.
            return null;
        }

        /// <summary>
        /// 得到指定节中指定类型的页脚引用对象
        /// </summary>
        /// <param name="sectionList">节属性对象列表</param>
        /// <param name="sectionIndex">节索引，从1开始</param>
        /// <param name="footerType">页脚类型</param>
        /// <param name="isEvenAndOddHeaders">是否奇偶页不同</param>
        /// <returns>指定页脚引用对象</returns>
        private static FooterReference GetAppointedTypeFooterReferenceInAppointedSection(List<SectionProperties> sectionList, int sectionIndex, Object footerType, bool isEvenAndOddHeaders)
        {
            // sectionIndex is one-based and is not range-checked, so 0 or a value past the list
            // end throws ArgumentOutOfRangeException to the caller. This variable stays null if
            // neither the direct search nor any fallback finds a reference.
            FooterReference footerReference = null;

            // 得到指定节
            SectionProperties sectionProperties = sectionList[sectionIndex - 1];

            //检查节属性是否首页不同
            bool isFirstPage = false;
            // Only the presence of a TitlePage child sets the flag; its value is never read.
            IEnumerable<TitlePage> titlePage = sectionProperties.Elements<TitlePage>();
            if ((titlePage != null) && (titlePage.Count() > 0))
            {
                isFirstPage = true;
            }

            // 检查指定节是否设置页脚
            foreach (var sectionItem in sectionProperties.Elements<FooterReference>())
            {
                if (sectionItem.Type != null)
                {
                    // The requested type is matched against the text form of the reference's type
                    // value, so the caller's string must equal that text. The (String) cast throws
                    // if footerType is not a string, and nothing here catches it.
                    if (sectionItem.Type.Value.ToString() == (String)footerType)
                    {
                        footerReference = sectionItem;
                        break;
                    }
                }
            }

            // In a later section, a missing reference is inherited. A "first" or "even" request
            // with its flag on goes to the previous section, and with the flag off it goes to this
            // section's "default". A "default" request goes to the previous section. Example:
            // section 3 asks for "even" with isEvenAndOddHeaders false and has no even reference,
            // so it calls (3, "default"). If section 3 also lacks a default, that calls (2,
            // "default"), continuing down to section 1.
            if (sectionIndex > 1)
            {
                // isFirstPage describes the current section, not the one the recursion moves to.
                if (((String)footerType == "first") && (null == footerReference) && isFirstPage)
                {
                    footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, footerType, isEvenAndOddHeaders);
                }
                else if (((String)footerType == "first") && (null == footerReference) && !isFirstPage)
                {
                    // The section stays the same and only the type changes, so this step falls
                    // back to this section's own default before looking at earlier sections.
                    footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, "default", isEvenAndOddHeaders);
                }
                else if (((String)footerType == "even") && (null == footerReference) && isEvenAndOddHeaders)
                {
                    footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, footerType, isEvenAndOddHeaders);
                }
                else if (((String)footerType == "even") && (null == footerReference) && !isEvenAndOddHeaders)
                {
                    footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, "default", isEvenAndOddHeaders);
                }
                else if (((String)footerType == "default") && (null == footerReference))
                {
                    footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, "default", isEvenAndOddHeaders);
                }
            }
            else if (sectionIndex == 1)
            {
                // Section 1 has nothing to inherit from. A missing reference is therefore replaced
                // by a new FooterReference that is not attached to the document, and its Id is a
                // fixed marker string rather than a relationship id from the package.
                if ((String)footerType == "first")
                {
                    if (null == footerReference)
                    {
                        if (isFirstPage)
                        {
                            footerReference = new FooterReference();
                            footerReference.Id = "resetFooterFirst";
                        }
                        else
                        {
                            footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, "default", isEvenAndOddHeaders);
                        }
                    }
                }
                else if ((String)footerType == "even")
                {
                    if (null == footerReference)
                    {
                        if (isEvenAndOddHeaders)
                        {
                            footerReference = new FooterReference();
                            footerReference.Id = "resetFooterEven";
                        }
                        else
                        {
                            footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, "default", isEvenAndOddHeaders);
                        }
                    }
                }
                else if (((String)footerType == "default") && (null == footerReference))
                {
                    footerReference = new FooterReference();
                    footerReference.Id = "resetFooterDefault";
                }
            }
            // For any footerType text other than "first", "even" or "default", no fallback runs,
            // so the result is the direct match or null.
            return footerReference;
        }

        /// <summary>
        /// 得到指定样式ID对应的样式对象
        /// </summary>
        /// <param name="wd">WordprocessingDocument对象</param>
        /// <param name="id">样式ID</param>
        /// <returns>Style对象</returns>
        private static Style GetAppointedStyleById(Object wd, Object id)
        {
            // A null wd skips the whole lookup and returns null.
            Style style = null;

            if (null != wd)
            {
                IEnumerable<Style> style_List = null;
                // The package may lack a styles part or its root element, and the chain stops at
                // the first missing level, leaving the list null.
                MainDocumentPart mainDocumentPart = (MainDocumentPart)TraversalWord_Factory.GetWordMainDocumentPart(wd);
                if (null != mainDocumentPart)
                {
                    StyleDefinitionsPart styleDefinitionsPart = (StyleDefinitionsPart)mainDocumentPart.StyleDefinitionsPart;
                    if (null != styleDefinitionsPart)
                    {
                        Styles styles = (Styles)styleDefinitionsPart.Styles;
                        if (null != styles)
                        {
                            style_List = styles.Elements<Style>();
                        }
                    }
                }

                style = null;
                // A missing or empty style list returns null without looping.
                if ((null == style_List) ||
                    (style_List.Count() < 1))
                {
                    return style;
                }

                foreach (var styleItem in style_List)
                {
                    // A style without a StyleId attribute is skipped. The comparison is ordinal
                    // and case-sensitive, and it throws if id is a non-null object that is not a
                    // string.
                    if ((styleItem.StyleId != null) &&
                        (styleItem.StyleId.Value == (String)id))
                    {
                        style = styleItem;
                        break;
                    }
                }
            }

            return style;
        }       
       
        /// <summary>
        /// 得到指定自动编号关系ID对应的自动编号实例对象
        /// </summary>
        /// <param name="wd">WordprocessingDocument对象</param>
        /// <param name="numId">自动编号实例对象的关系ID对象</param>
        /// <returns>NumberingInstance对象</returns>
        private static NumberingInstance GetAppointedNumbringInstanceById(Object wd, int numId)
        {
            // Stays null when wd is null, the numbering part is absent or no instance has the
            // requested number id.
            NumberingInstance numberingInstance = null;

            if (null != wd)
            {
                IEnumerable<NumberingInstance> NumberingInstance_List = null;
                MainDocumentPart mainDocumentPart = (MainDocumentPart)TraversalWord_Factory.GetWordMainDocumentPart(wd);
                if (null != mainDocumentPart)
                {
                    NumberingDefinitionsPart numberingDefinitionsPart = (NumberingDefinitionsPart)mainDocumentPart.NumberingDefinitionsPart;
                    if (null != numberingDefinitionsPart)
                    {
                        Numbering numbering = (Numbering)numberingDefinitionsPart.Numbering;
                        if (null != numbering)
                        {
                            // Only direct NumberingInstance children of the numbering root are
                            // searched.
                            NumberingInstance_List = numbering.Elements<NumberingInstance>();
                        }
                    }
                }

                numberingInstance = null;
                if ((null == NumberingInstance_List) ||
                    (NumberingInstance_List.Count() < 1))
                {
                    return numberingInstance;
                }

                foreach (var NumberingInstance in NumberingInstance_List)
                {
                    // The number id is compared as an integer. The instance found only points to
                    // an abstract numbering, which GetAppointedAbstractNumObjectById resolves as a
                    // separate step.
                    if ((NumberingInstance.NumberID != null) &&
                        (NumberingInstance.NumberID.Value == numId))
                    {
                        numberingInstance = NumberingInstance;
                        break;
                    }
                }
            }

            return numberingInstance;
        }

        /// <summary>
        /// 得到指定编号关系ID对应的编号对象
        /// </summary>
        /// <param name="wd">WordprocessingDocument对象</param>
        /// <param name="abstractNumId">编号对象的关系ID对象</param>
        /// <returns>AbstractNum对象</returns>
        private static AbstractNum GetAppointedAbstractNumObjectById(Object wd, int abstractNumId)
        {
            // Same walk as the numbering instance lookup, but it searches the abstract numbering
            // definitions in the same numbering part.
            AbstractNum abstractNum = null;

            if (null != wd)
            {
                IEnumerable<AbstractNum> AbstractNum_List = null;
                MainDocumentPart mainDocumentPart = (MainDocumentPart)TraversalWord_Factory.GetWordMainDocumentPart(wd);
                if (null != mainDocumentPart)
                {
                    NumberingDefinitionsPart numberingDefinitionsPart = (NumberingDefinitionsPart)mainDocumentPart.NumberingDefinitionsPart;
                    if (null != numberingDefinitionsPart)
                    {
                        Numbering numbering = (Numbering)numberingDefinitionsPart.Numbering;
                        if (null != numbering)
                        {
                            AbstractNum_List = numbering.Elements<AbstractNum>();
                        }
                    }
                }

                abstractNum = null;
                if ((null == AbstractNum_List) ||
                    (AbstractNum_List.Count() < 1))
                {
                    return abstractNum;
                }

                foreach (var AbstractNum in AbstractNum_List)
                {
                    // Elements without an abstract number id attribute are skipped, and the first
                    // element with an equal integer id wins.
                    if ((AbstractNum.AbstractNumberId != null) &&
                        (AbstractNum.AbstractNumberId.Value == abstractNumId))
                    {
                        abstractNum = AbstractNum;
                        break;
                    }
                }
            }

            return abstractNum;
        }
       
        /// <summary>
        /// 得到指定Word文档对象依据样式类型和样式名称的默认字体对象
        /// </summary>
        /// <param name="wd">WordprocessingDocument对象</param>
        /// <param name="styleType">传入Style对象的Type属性从StyleValues枚举中取出，本属性指定定义此样式的样式类型,即主要是段落样式，字符样式，表格样式还是数值样式</param>
        /// <param name="styleName">样式名称质指定样式字符串</param>
        /// <returns>StyleRunProperties对象</returns>
        private static StyleRunProperties GetAppointedStyleFontRunPropertiesByStyleTypeAndName(Object wd, Object styleType, Object styleName)
        {
            // Stays null when wd is null, the styles part is missing, no style matches or the
            // matching style has no run properties.
            StyleRunProperties styleRunProperties = null;

            if (null != wd)
            {
                IEnumerable<Style> style_List = null;
                MainDocumentPart mainDocumentPart = (MainDocumentPart)TraversalWord_Factory.GetWordMainDocumentPart(wd);
                if (null != mainDocumentPart)
                {
                    StyleDefinitionsPart styleDefinitionsPart = (StyleDefinitionsPart)mainDocumentPart.StyleDefinitionsPart;
                    if (null != styleDefinitionsPart)
                    {
                        Styles styles = (Styles)styleDefinitionsPart.Styles;
                        if (null != styles)
                        {
                            style_List = styles.Elements<Style>();
                        }
                    }
                }

                styleRunProperties = null;
                if ((null == style_List) ||
                    (style_List.Count() < 1))
                {
                    return styleRunProperties;
                }

                foreach (var styleItem in style_List)
                {
                    // A style is accepted only if both its type and its display name match. Styles
                    // lacking either attribute are skipped rather than treated as a match.
                    if ((styleItem.Type == null))
                    {
                        continue;
                    }

                    StyleValues styleValues = styleItem.Type.Value;
                    // The type is compared through the text form of its value, so styleType must
                    // be that exact text, and the cast throws for a non-string argument.
                    if (styleValues.ToString() != (String)styleType)
                    {
                        continue;
                    }

                    if ((styleItem.StyleName == null) || (styleItem.StyleName.Val == null))
                    {
                        continue;
                    }

                    // This matches the style's display name, not its StyleId, and the comparison
                    // is ordinal and case-sensitive.
                    if (styleItem.StyleName.Val.Value != (String)styleName)
                    {
                        continue;
                    }

                    // The loop stops at the first style with the right type and name even when
                    // that style has no run properties. In that case the method returns null, and
                    // later styles with the same type and name are never checked.
                    styleRunProperties = (StyleRunProperties)styleItem.StyleRunProperties;
                    break;
                }
            }

            return styleRunProperties;
        }
        #endregion 针对Word结构接口函数
    }

}
