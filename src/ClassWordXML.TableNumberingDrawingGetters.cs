/*
 * Exposes small static accessors that each take an untyped object, cast it to one Open XML element
 * or part type, and return one child element or attribute, also as object. Callers walk a document
 * by chaining them. A main document part leads to its settings, background or footers. A
 * paragraph's properties lead through numbering id, numbering instance and abstract numbering to a
 * level's format and label. A drawing leads through its inline or anchor form to a size in EMUs. A
 * few methods forward to GetAppointed helpers in this class and return their result unchanged, and
 * the rest convert between text, numbers and Open XML simple values; nothing is stored, and a
 * wrong argument type fails at the cast with InvalidCastException.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using System;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using ICSharpCode.SharpZipLib.Zip;

using System.Windows.Forms.DataVisualization.Charting;
using OMath = DocumentFormat.OpenXml.Math;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        #region Methods

        /// <summary>
        /// Reads the numbering format child of endnote properties. Like other typed child getters
        /// of the SDK, it yields null when that child is absent, so callers must check before
        /// reading its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEndnoteNumberingFormat(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.EndnoteProperties)element).NumberingFormat;
        }

        /// <summary>
        /// Lower-cases with the current culture, so results can depend on locale (Turkish dotted
        /// and dotless i, for example). A null argument throws NullReferenceException, and a
        /// non-string throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns the cell's tcPr element, the starting point for the cell getters below: vertical
        /// alignment, borders, shading, margins, merge, span and width. It is null when the cell
        /// carries no properties of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCell)element).TableCellProperties;
        }

        /// <summary>
        /// The width comes back as string text, because its meaning depends on the width type
        /// beside it. With dxa it is twentieths of a point, so "1440" is one inch. With pct it is
        /// fiftieths of a percent, so "5000" is full width. Top and bottom default cell margins and
        /// cell widths are also read here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableWidthValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableWidthType)element).Width;
        }

        /// <summary>
        /// Row properties (trPr) of the row; the row height is one of its children and is read by
        /// GetRowHeightValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableRow)element).TableRowProperties;
        }

        /// <summary>
        /// Row height in twips, so 567 is about one centimetre and 1440 one inch. Whether the
        /// height is exact or a minimum is set by a separate rule attribute that is not read here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowHeightValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableRowHeight)element).Val;
        }

        /// <summary>
        /// Justification from tblPr places the whole table left, centred or right within the text
        /// column; it does not align the text inside cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableJustification(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableProperties)element).TableJustification;
        }

        /// <summary>
        /// Passes all three indexes unchanged to GetAppointedTableCellInAppointedeTable and returns
        /// its result; no range checking happens here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableCellAt(object source, int tableIndex, int rowIndex, int columnIndex)
        {
            return GetAppointedTableCellInAppointedeTable(source, tableIndex, rowIndex, columnIndex);
        }

        /// <summary>
        /// Vertical alignment of content inside the cell, such as top, center or bottom. Null means
        /// the element is absent, and the standard's default is then top.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellVerticalAlignment(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).TableCellVerticalAlignment;
        }

        /// <summary>
        /// Table-level borders from tblPr. A cell's own borders from GetCellBorders override these
        /// for that cell, so checking one cell's edge may need both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableBorders(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableProperties)element).TableBorders;
        }

        /// <summary>
        /// Outer top edge of the table. Each border element carries style, colour and a size in
        /// eighths of a point, so size 4 is half a point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableTopBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).TopBorder;
        }

        /// <summary>
        /// Outer bottom edge of the table, in the same border form as the top edge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableBottomBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).BottomBorder;
        }

        /// <summary>
        /// Outer left edge of the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLeftBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).LeftBorder;
        }

        /// <summary>
        /// Outer right edge of the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRightBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).RightBorder;
        }

        /// <summary>
        /// Borders (tcBorders) set on one cell; they override the table borders for that cell only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellBorders(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).TableCellBorders;
        }

        /// <summary>
        /// Right edge of a single cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellRightBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellBorders)element).RightBorder;
        }

        /// <summary>
        /// Left edge of a single cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellLeftBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellBorders)element).LeftBorder;
        }

        /// <summary>
        /// Top edge of a single cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellTopBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellBorders)element).TopBorder;
        }

        /// <summary>
        /// Bottom edge of a single cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellBottomBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellBorders)element).BottomBorder;
        }

        /// <summary>
        /// Diagonal line from the cell's top-left corner to its bottom-right corner (tl2br). The
        /// opposite diagonal is a separate element and is not read here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellDiagonalBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellBorders)element).TopLeftToBottomRightCellBorder;
        }

        /// <summary>
        /// Border drawn between rows inside the table, not around its outside.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableInsideHorizontalBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).InsideHorizontalBorder;
        }

        /// <summary>
        /// Border drawn between columns inside the table, not around its outside.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableInsideVerticalBorder(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableBorders)element).InsideVerticalBorder;
        }

        /// <summary>
        /// Convert.ToString accepts only radix 2, 8, 10 or 16 and throws ArgumentException for any
        /// other. For example, (10, 2) gives "1010". Negative values in bases other than 10 come
        /// out in two's-complement form, so (-1, 16) gives "ffffffff". Hex digits are lower case,
        /// so ToUpperText can turn "ff" into "FF" before comparing with upper-case text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertToRadixString(int value, int radix)
        {
            return System.Convert.ToString(value, radix);
        }

        /// <summary>
        /// Upper-cases with the current culture; the same null and type rules as ToLowerText apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Shading element of the cell; its colour attribute is read by GetShadingColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellShading(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).Shading;
        }

        /// <summary>
        /// Returns the shading's colour attribute, a hex string such as "FF0000" or the word auto.
        /// The fill colour is a separate attribute of the same element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShadingColor(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Shading)element).Color;
        }

        /// <summary>
        /// Settings part of the main document part. A package saved without a settings part has
        /// none, and this then returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentSettingsPart2(object element)
        {
            return ((DocumentFormat.OpenXml.Packaging.MainDocumentPart)element).DocumentSettingsPart;
        }

        /// <summary>
        /// Root Settings element of the settings part, loaded from the part's XML when first
        /// accessed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettings(object element)
        {
            return ((DocumentFormat.OpenXml.Packaging.DocumentSettingsPart)element).Settings;
        }

        /// <summary>
        /// Relationship id held by a header or footer reference in section properties. It names its
        /// target only within the part that owns the relationship, so it must be resolved against
        /// the main document part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderFooterReferenceId(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.HeaderFooterReferenceType)element).Id;
        }

        /// <summary>
        /// Resolves a relationship id within this container. Ids are local to each part, so the
        /// same id looked up on another part may name a different target or none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPartByReferenceId(object container, object id)
        {
            return ((DocumentFormat.OpenXml.Packaging.OpenXmlPartContainer)container).GetPartById((string)id);
        }

        /// <summary>
        /// Root footer element, whose paragraphs hold the footer content. The cast fails if the
        /// relationship id led to a header part instead of a footer part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFooterRoot(object element)
        {
            return ((DocumentFormat.OpenXml.Packaging.FooterPart)element).Footer;
        }

        /// <summary>
        /// Starting page number of the section. When it is absent, numbering continues from the
        /// previous section, while a start of 1 restarts counting at one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPageNumberStart(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.PageNumberType)element).Start;
        }

        /// <summary>
        /// Superscript, subscript or baseline setting of the run, from its direct formatting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunVerticalAlignment(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)element).VerticalTextAlignment;
        }

        /// <summary>
        /// Single strike-through flag. Double strike is a separate element, read by
        /// GetRunDoubleStrike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunStrike(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)element).Strike;
        }

        /// <summary>
        /// Double strike-through flag, independent of the single strike element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunDoubleStrike(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)element).DoubleStrike;
        }

        /// <summary>
        /// Emphasis mark set on the run, such as a dot placed beside each character.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunEmphasis(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)element).Emphasis;
        }

        /// <summary>
        /// The line attribute comes back as text, and its unit depends on the line rule. With auto
        /// it is 240ths of a line, so "360" means 1.5 lines. With exact or atLeast it is twips, so
        /// "360" means 18 points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLineSpacing(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines)element).Line;
        }

        /// <summary>
        /// Direct numbering (numPr) on the paragraph. When it is null, a list may still come from
        /// the paragraph's style, reached through GetStyleById and GetStyleNumberingProperties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphNumberingProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties)element).NumberingProperties;
        }

        /// <summary>
        /// ilvl child, which tells which level of the list the paragraph is on, counted from 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumberingLevelReference(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.NumberingProperties)element).NumberingLevelReference;
        }

        /// <summary>
        /// numId child. Its value selects a numbering instance, which then points to the abstract
        /// definition; it does not name the abstract definition directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumberingId(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.NumberingProperties)element).NumberingId;
        }

        /// <summary>
        /// Passes the style id unchanged to GetAppointedStyleById and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleById(object source, object styleId)
        {
            return GetAppointedStyleById(source, styleId);
        }

        /// <summary>
        /// Numbering set in a style's paragraph properties. From here the same numbering id and
        /// level chain applies as for direct numbering.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleNumberingProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties)element).NumberingProperties;
        }

        /// <summary>
        /// Reads the Int32Value of a non-negative number element such as numId or abstractNumId.
        /// GetInt32Value then gives the plain int that the lookups below take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNonNegativeDecimalValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.NonNegativeDecimalNumberType)element).Val;
        }

        /// <summary>
        /// Passes the id to GetAppointedNumbringInstanceById. In the standard, numbering id 0 means
        /// numbering is removed, so no instance corresponds to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumberingInstanceById(object source, int numId)
        {
            return GetAppointedNumbringInstanceById(source, numId);
        }

        /// <summary>
        /// Abstract numbering id that the instance links to. The instance itself may also carry
        /// level overrides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbstractNumId(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.NumberingInstance)element).AbstractNumId;
        }

        /// <summary>
        /// Passes the id to GetAppointedAbstractNumObjectById; the abstract definition is where the
        /// Level elements live.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbstractNumById(object source, int abstractNumId)
        {
            return GetAppointedAbstractNumObjectById(source, abstractNumId);
        }

        /// <summary>
        /// The ilvl value ranges from 0 to 8. Comparing it with GetLevelIndex picks the matching
        /// Level: ilvl 1 selects the level whose index is 1, the second level of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumberingLevelValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference)element).Val;
        }

        /// <summary>
        /// Index attribute of a Level, on the same 0-based scale as the paragraph's ilvl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLevelIndex(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Level)element).LevelIndex;
        }

        /// <summary>
        /// Number format of the level, such as decimal, lowerLetter or bullet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLevelNumberingFormat(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Level)element).NumberingFormat;
        }

        /// <summary>
        /// Level text element, which holds the label pattern for that level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLevelText(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Level)element).LevelText;
        }

        /// <summary>
        /// The label pattern replaces each %n with the current counter of level n-1. So "%1.%2." at
        /// the second level can show "3.2."; for bullets it holds the bullet character instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLevelTextValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.LevelText)element).Val;
        }

        /// <summary>
        /// Table style reference (tblStyle). Its value is a style id, not the display name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStyle(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableProperties)element).TableStyle;
        }

        /// <summary>
        /// Text value of a String253 element, such as the table style reference above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.String253Type)element).Val;
        }

        /// <summary>
        /// First-row flag of tblLook, which says whether the style's header-row formatting applies.
        /// It is an OnOffValue that ToBooleanValue turns into bool, and it is null when the
        /// attribute is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookFirstRow(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).FirstRow;
        }

        /// <summary>
        /// Last-row flag of tblLook, which says whether the style's total-row formatting applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookLastRow(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).LastRow;
        }

        /// <summary>
        /// First-column flag of tblLook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookFirstColumn(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).FirstColumn;
        }

        /// <summary>
        /// Last-column flag of tblLook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookLastColumn(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).LastColumn;
        }

        /// <summary>
        /// The sense is inverted: true means the style's alternating column shading is switched
        /// off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookNoVerticalBand(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).NoVerticalBand;
        }

        /// <summary>
        /// The sense is inverted: true means the style's alternating row shading is switched off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLookNoHorizontalBand(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableLook)element).NoHorizontalBand;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends halves to the even neighbour, so
        /// 2.5 gives 2 and 3.5 gives 4. NaN, and values beyond the int range, throw
        /// OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertDoubleToInt(double value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Default left margin (tblCellMar) for every cell of the table; a cell's own tcMar
        /// overrides it. Its width is numeric and is read by GetDxaNilWidthValue, unlike the top
        /// and bottom defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellLeftMargin(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault)element).TableCellLeftMargin;
        }

        /// <summary>
        /// Numeric width of a dxa or nil width element, in twips; 108, for example, is about 0.19
        /// cm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDxaNilWidthValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableWidthDxaNilType)element).Width;
        }

        /// <summary>
        /// Default right margin for every cell, of the same numeric type as the left one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellRightMargin(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault)element).TableCellRightMargin;
        }

        /// <summary>
        /// The top default is a plain width type, so its width is text and is read by
        /// GetTableWidthValue rather than GetDxaNilWidthValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellTopMargin(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault)element).TopMargin;
        }

        /// <summary>
        /// The bottom default is text in the same way as the top default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellBottomMargin(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault)element).BottomMargin;
        }

        /// <summary>
        /// Per-cell margins (tcMar) override the table defaults for one cell. All four sides hold
        /// text widths, which GetTableWidthValue reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellMarginLeft(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMargin)element).LeftMargin;
        }

        /// <summary>
        /// Right margin of one cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellMarginRight(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMargin)element).RightMargin;
        }

        /// <summary>
        /// Top margin of one cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellMarginTop(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMargin)element).TopMargin;
        }

        /// <summary>
        /// Bottom margin of one cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellMarginBottom(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellMargin)element).BottomMargin;
        }

        /// <summary>
        /// Document root of the main part; the body and the page background hang off it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainDocument(object element)
        {
            return ((DocumentFormat.OpenXml.Packaging.MainDocumentPart)element).Document;
        }

        /// <summary>
        /// Page background element; it is absent when the document sets no background.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentBackground(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Document)element).DocumentBackground;
        }

        /// <summary>
        /// VML background child, which carries fills that a plain colour cannot express.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundElement(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.DocumentBackground)element).Background;
        }

        /// <summary>
        /// Fill element of the VML background.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVmlBackgroundFill(object element)
        {
            return ((DocumentFormat.OpenXml.Vml.Background)element).Fill;
        }

        /// <summary>
        /// Title attribute of the VML fill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVmlFillTitle(object element)
        {
            return ((DocumentFormat.OpenXml.Vml.Fill)element).Title;
        }

        /// <summary>
        /// Background colour as hex text, such as "FFFF00", for a solid page colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentBackgroundColor(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.DocumentBackground)element).Color;
        }

        /// <summary>
        /// Direct run formatting (rPr) only; formatting inherited from styles is not merged into
        /// this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Run)element).RunProperties;
        }

        /// <summary>
        /// Explicit conversion from OnOffValue. The argument must be an OnOffValue; other simple
        /// types fail the cast. An absent attribute has to be filtered out first, since no default
        /// is supplied here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ToBooleanValue(object value)
        {
            return (bool)(DocumentFormat.OpenXml.OnOffValue)value;
        }

        /// <summary>
        /// Passes style type and name unchanged to
        /// GetAppointedStyleFontRunPropertiesByStyleTypeAndName and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleRunPropertiesByName(object source, object styleType, object styleName)
        {
            return GetAppointedStyleFontRunPropertiesByStyleTypeAndName(source, styleType, styleName);
        }

        /// <summary>
        /// Returns the result of GetTableInDoc for the same source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableInDocument(object source)
        {
            return GetTableInDoc(source);
        }

        /// <summary>
        /// Character spacing of the run, in twentieths of a point: 20 expands by one point, and -10
        /// condenses by half a point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunSpacing(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)element).Spacing;
        }

        /// <summary>
        /// Spacing value as an Int32Value; GetInt32Value gives the plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpacingValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Spacing)element).Val;
        }

        /// <summary>
        /// Widening conversion that is exact for every int value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertIntToDouble(int value)
        {
            return System.Convert.ToDouble(value);
        }

        /// <summary>
        /// Vertical merge element. The top cell of a merged block has restart, the cells below
        /// continue it, and a cell without the element is not vertically merged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellVerticalMerge(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).VerticalMerge;
        }

        /// <summary>
        /// Number of grid columns the cell covers: 2 means one cell spans two columns, and absence
        /// means 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellGridSpan(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).GridSpan;
        }

        /// <summary>
        /// Int32Value of a decimal number element such as the grid span.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDecimalValue(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.DecimalNumberType)element).Val;
        }

        /// <summary>
        /// Preferred cell width (tcW). Its text width is read with GetTableWidthValue, in the same
        /// units as table widths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellWidth(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.TableCellProperties)element).TableCellWidth;
        }

        /// <summary>
        /// Character spacing from a style's run properties, in the same unit as GetRunSpacing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleRunSpacing(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties)element).Spacing;
        }

        /// <summary>
        /// Explicit conversion from Int32Value to int; the argument must be an Int32Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetInt32Value(object value)
        {
            return (int)(DocumentFormat.OpenXml.Int32Value)value;
        }

        /// <summary>
        /// Body of the document, holding its paragraphs, tables and final section properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentBody(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Document)element).Body;
        }

        /// <summary>
        /// Passes the index unchanged to GetAppointedIndexDrawing and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDrawingByIndex(object source, int drawingIndex)
        {
            return GetAppointedIndexDrawing(source, drawingIndex);
        }

        /// <summary>
        /// Inline form of the drawing, which sits in the line of text. It is null for floating
        /// drawings, which use Anchor instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInlineDrawing(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Drawing)element).Inline;
        }

        /// <summary>
        /// Anchor form of the drawing, which floats with its own position and wrapping. It is null
        /// when the drawing is inline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAnchorDrawing(object element)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Drawing)element).Anchor;
        }

        /// <summary>
        /// Size of an inline drawing as shown on the page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInlineExtent(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline)element).Extent;
        }

        /// <summary>
        /// Size of an anchored drawing as shown on the page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAnchorExtent(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)element).Extent;
        }

        /// <summary>
        /// Width in EMUs: 914400 per inch, 360000 per centimetre and 12700 per point. So 1828800 is
        /// 2 inches, or 5.08 cm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExtentCx(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent)element).Cx;
        }

        /// <summary>
        /// Height in the same EMU units; 2743200 is 3 inches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExtentCy(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent)element).Cy;
        }

        /// <summary>
        /// Passes the type argument unchanged to GetAppointedTypeDrawing and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDrawingByType(object source, object drawingType)
        {
            return GetAppointedTypeDrawing(source, drawingType);
        }

        /// <summary>
        /// behindDoc attribute: true puts the floating drawing behind the text, and false puts it
        /// in front.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAnchorBehindDoc(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)element).BehindDoc;
        }

        /// <summary>
        /// Horizontal placement of an anchored drawing: a relative-from base plus either an
        /// alignment or an offset in EMUs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAnchorHorizontalPosition(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)element).HorizontalPosition;
        }

        /// <summary>
        /// Vertical placement of an anchored drawing, built the same way as the horizontal one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAnchorVerticalPosition(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)element).VerticalPosition;
        }

        /// <summary>
        /// graphicData child. Its uri says what kind of graphic it holds, such as a picture or a
        /// chart, and the content sits in its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGraphicData(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Graphic)element).GraphicData;
        }

        /// <summary>
        /// Non-visual properties (nvPicPr) of a picture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPictureNonVisualProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Pictures.Picture)element).NonVisualPictureProperties;
        }

        /// <summary>
        /// Non-visual drawing properties of the picture, which carry its id, name and description.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPictureDrawingProperties(object element)
        {
            return ((DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties)element).NonVisualDrawingProperties;
        }

        #endregion Methods
    }
}
