/*
 * Reads single formatting values from Word interop objects and converts plain .NET values, so that
 * exam checks can compare a candidate's document against expected answers. Every reader takes an
 * untyped object, casts it to one Word interface such as PageSetup, Rows, _Font or
 * _ParagraphFormat, and returns one property. The caller must already hold that object, for
 * example a section's PageSetup, and the owning document must still be open. The methods keep no
 * shared state and can be called in any order. Lengths come back in points, where 72 points equal
 * one inch.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this body into its caller, so every helper stays a
        /// real call with its own stack frame. A null target casts to null and then fails with
        /// NullReferenceException on the property read. An object that does not support the
        /// interface throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdRelativeVerticalPosition GetRowsRelativeVerticalPosition(object target)
        {
            // Rows is the whole row collection of a table, so this reports the vertical anchor of
            // the table's floating position rather than a value for one row.
            return ((Rows)target).RelativeVerticalPosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBordersShadow(object target)
        {
            return ((Borders)target).Shadow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdLineWidth GetBordersOutsideLineWidth(object target)
        {
            // OutsideLineWidth covers only the outer edge of the bordered area; inner lines are
            // reported separately.
            return ((Borders)target).OutsideLineWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColor GetBordersOutsideColor(object target)
        {
            // The border colour is read both as WdColor here and as a palette entry below, so a
            // check can accept whichever form the answer was set in.
            return ((Borders)target).OutsideColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColorIndex GetBordersOutsideColorIndex(object target)
        {
            return ((Borders)target).OutsideColorIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupHeaderDistance(object target)
        {
            // The distance runs from the top edge of the page to the header, in points; 1.5 cm
            // reads as about 42.5.
            return ((PageSetup)target).HeaderDistance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ConvertSingleToSingle(float value)
        {
            // Convert.ToSingle on a float returns the same value, so this passes its input through
            // unchanged.
            return System.Convert.ToSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ConvertDoubleToSingle(double value)
        {
            // Narrowing to float rounds to the nearest float, so 1.1 becomes 1.10000002; a double
            // beyond float range becomes infinity instead of throwing.
            return System.Convert.ToSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupFooterDistance(object target)
        {
            // Measured from the bottom edge of the page up to the footer, in points.
            return ((PageSetup)target).FooterDistance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetPageNumbersCount(object target)
        {
            // Counts the page number fields in the header or footer this collection came from;
            // zero means none were inserted.
            return ((PageNumbers)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdPageNumberStyle GetPageNumbersNumberStyle(object target)
        {
            return ((PageNumbers)target).NumberStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetPageNumbersStartingNumber(object target)
        {
            // The starting number is read alongside RestartNumberingAtSection, since a section
            // that continues numbering carries on from the previous one.
            return ((PageNumbers)target).StartingNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetPageSetupDifferentFirstPageHeaderFooter(object target)
        {
            // Word flags come back as int, with -1 for true and 0 for false, so a test against 1
            // never matches.
            return ((PageSetup)target).DifferentFirstPageHeaderFooter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetShapesCount(object target)
        {
            return ((Shapes)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColorIndex GetFontColorIndex(object target)
        {
            return ((_Font)target).ColorIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Microsoft.Office.Core.MsoPresetGradientType GetFillPresetGradientType(object target)
        {
            // The preset gradient type only describes fills that use a preset gradient.
            return ((FillFormat)target).PresetGradientType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPageNumbersRestartNumberingAtSection(object target)
        {
            // Unlike the int flags in this class, this one is already a .NET bool.
            return ((PageNumbers)target).RestartNumberingAtSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsDistanceTop(object target)
        {
            // DistanceTop and its three siblings give the gap, in points, between a floating table
            // and the text wrapped around it.
            return ((Rows)target).DistanceTop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsDistanceBottom(object target)
        {
            return ((Rows)target).DistanceBottom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsDistanceLeft(object target)
        {
            return ((Rows)target).DistanceLeft;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsDistanceRight(object target)
        {
            return ((Rows)target).DistanceRight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime ConvertStringToDateTime(object value)
        {
            // The string is parsed with the current culture, so "03/04" can give March or April. A
            // null string returns DateTime.MinValue, text that cannot be parsed throws
            // FormatException, and a value that is not a string throws InvalidCastException.
            return System.Convert.ToDateTime(((string)value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object left, object right)
        {
            // CompareTo sorts by the current culture, not by code point: "a" compared with "B" is
            // negative here although it is positive in ordinal order. It returns only the sign; a
            // null left side throws, and a null right side gives a positive result.
            return ((string)left).CompareTo(((string)right));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdRowAlignment GetRowsAlignment(object target)
        {
            // When the rows differ in alignment, the collection reports a mixed value rather than
            // any single row's setting.
            return ((Rows)target).Alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsLeftIndent(object target)
        {
            return ((Rows)target).LeftIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetRowsHeadingFormat(object target)
        {
            // Marks rows that repeat as a heading at the top of each page; -1 means true.
            return ((Rows)target).HeadingFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ConvertInt32ToSingle(int value)
        {
            // Float holds whole numbers exactly only up to 16777216, so 16777217 comes back as
            // 16777216.
            return System.Convert.ToSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetCellLeftPadding(object target)
        {
            // Each of the four padding readers covers one side of a single cell, in points.
            return ((Cell)target).LeftPadding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetCellRightPadding(object target)
        {
            return ((Cell)target).RightPadding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetCellTopPadding(object target)
        {
            return ((Cell)target).TopPadding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetCellBottomPadding(object target)
        {
            return ((Cell)target).BottomPadding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontItalic(object target)
        {
            // Italic is a tri-state int: -1 for true, 0 for false, and WdConstants.wdUndefined
            // when the text mixes both.
            return ((_Font)target).Italic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColor GetFontColor(object target)
        {
            return ((_Font)target).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdTextOrientation GetRangeOrientation(object target)
        {
            // Reports the text direction inside the range, such as vertical text in a cell.
            return ((Range)target).Orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontPosition(object target)
        {
            // Position is in points: a positive value raises the text above the baseline, a
            // negative one lowers it.
            return ((_Font)target).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColor GetFontUnderlineColor(object target)
        {
            return ((_Font)target).UnderlineColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdFootnoteLocation GetFootnotesLocation(object target)
        {
            return ((Footnotes)target).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdNoteNumberStyle GetFootnotesNumberStyle(object target)
        {
            // Footnotes and endnotes keep separate number styles, so each collection is read on
            // its own.
            return ((Footnotes)target).NumberStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdNoteNumberStyle GetEndnotesNumberStyle(object target)
        {
            return ((Endnotes)target).NumberStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetFootnotesStartingNumber(object target)
        {
            return ((Footnotes)target).StartingNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdNumberingRule GetFootnotesNumberingRule(object target)
        {
            // The numbering rule decides whether notes continue through the document or restart at
            // each section or page.
            return ((Footnotes)target).NumberingRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdEndnoteLocation GetEndnotesLocation(object target)
        {
            return ((Endnotes)target).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetEndnotesStartingNumber(object target)
        {
            return ((Endnotes)target).StartingNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdNumberingRule GetEndnotesNumberingRule(object target)
        {
            return ((Endnotes)target).NumberingRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetParagraphLeftIndent(object target)
        {
            // LeftIndent is in points, while the character-unit reader below holds the same indent
            // in characters; an indent set as 2 characters depends on font size in points, so a
            // check compares the form the answer used.
            return ((_ParagraphFormat)target).LeftIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetParagraphCharacterUnitLeftIndent(object target)
        {
            return ((_ParagraphFormat)target).CharacterUnitLeftIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetParagraphRightIndent(object target)
        {
            return ((_ParagraphFormat)target).RightIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetParagraphCharacterUnitRightIndent(object target)
        {
            return ((_ParagraphFormat)target).CharacterUnitRightIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetParagraphFirstLineIndent(object target)
        {
            // A negative first-line indent means a hanging indent.
            return ((_ParagraphFormat)target).FirstLineIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetParagraphCharacterUnitFirstLineIndent(object target)
        {
            return ((_ParagraphFormat)target).CharacterUnitFirstLineIndent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdLineSpacing GetParagraphLineSpacingRule(object target)
        {
            // The rule decides how LineSpacing is read: for multiple spacing the value is in
            // points where 12 equals one line, so 1.5 lines reads as 18.
            return ((_ParagraphFormat)target).LineSpacingRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetParagraphLineSpacing(object target)
        {
            return ((_ParagraphFormat)target).LineSpacing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdOutlineLevel GetParagraphOutlineLevel(object target)
        {
            return ((_ParagraphFormat)target).OutlineLevel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetParagraphWidowControl(object target)
        {
            // Widow control and the three flags after it are int tri-states, -1 for true and 0 for
            // false.
            return ((_ParagraphFormat)target).WidowControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetParagraphKeepWithNext(object target)
        {
            return ((_ParagraphFormat)target).KeepWithNext;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetParagraphKeepTogether(object target)
        {
            return ((_ParagraphFormat)target).KeepTogether;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetParagraphPageBreakBefore(object target)
        {
            return ((_ParagraphFormat)target).PageBreakBefore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdDropPosition GetDropCapPosition(object target)
        {
            // The position tells whether there is no drop cap, a dropped letter in the text, or
            // one in the margin.
            return ((DropCap)target).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetDropCapLinesToDrop(object target)
        {
            // LinesToDrop is the height of the drop cap, counted in text lines.
            return ((DropCap)target).LinesToDrop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetDropCapDistanceFromText(object target)
        {
            // The gap between the drop cap and the body text, in points.
            return ((DropCap)target).DistanceFromText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertDoubleToDouble(double value)
        {
            return System.Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupLeftMargin(object target)
        {
            // The four margin readers return points; 2.54 cm reads as 72.
            return ((PageSetup)target).LeftMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertSingleToDouble(float value)
        {
            // Widening to double is exact, but it exposes float rounding: 0.1f becomes
            // 0.100000001490116, so checks need a tolerance.
            return System.Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupRightMargin(object target)
        {
            return ((PageSetup)target).RightMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupTopMargin(object target)
        {
            return ((PageSetup)target).TopMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupBottomMargin(object target)
        {
            return ((PageSetup)target).BottomMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Single GetPageSetupCharsLine(object target)
        {
            // CharsLine and LinesPage describe the document grid: characters per line and lines
            // per page.
            return ((PageSetup)target).CharsLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetPageSetupLinesPage(object target)
        {
            return ((PageSetup)target).LinesPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageSetupOddAndEvenPagesHeaderFooter(object target)
        {
            // -1 means odd and even pages carry different headers and footers.
            return ((PageSetup)target).OddAndEvenPagesHeaderFooter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdSectionStart GetPageSetupSectionStart(object target)
        {
            return ((PageSetup)target).SectionStart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdGutterStyle GetPageSetupGutterPos(object target)
        {
            // The gutter position decides which edge the gutter width below is added to.
            return ((PageSetup)target).GutterPos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetPageSetupGutter(object target)
        {
            return ((PageSetup)target).Gutter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertSingleToString(float value)
        {
            // Formatting uses the current culture, so 72.5 can come back as "72,5". The string is
            // returned boxed as object.
            return System.Convert.ToString(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdOrientation GetPageSetupOrientation(object target)
        {
            return ((PageSetup)target).Orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetPageSetupPageWidth(object target)
        {
            // Width and height follow the current orientation, so a landscape A4 page reports a
            // width greater than its height.
            return ((PageSetup)target).PageWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetPageSetupPageHeight(object target)
        {
            return ((PageSetup)target).PageHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdPaperSize GetPageSetupPaperSize(object target)
        {
            return ((PageSetup)target).PaperSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetTextColumnsCount(object target)
        {
            // A count of 1 means the section is not split into columns.
            return ((TextColumns)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetTextColumnsSpacing(object target)
        {
            // Spacing is the gap between neighbouring columns, in points.
            return ((TextColumns)target).Spacing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetTextColumnWidth(object target)
        {
            // This reads one column, cast to TextColumn, while the next method reads the width
            // held by the whole TextColumns collection.
            return ((TextColumn)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetTextColumnsWidth(object target)
        {
            return ((TextColumns)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetTextColumnsLineBetween(object target)
        {
            // LineBetween is -1 when a vertical line is drawn between the columns.
            return ((TextColumns)target).LineBetween;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32 GetSentencesCount(object target)
        {
            return ((Sentences)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRangeStart(object target)
        {
            // Start and End are character positions in the document, so a range from 10 to 25
            // spans 15 characters.
            return ((Range)target).Start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRangeEnd(object target)
        {
            return ((Range)target).End;
        }

        /// <summary>
        /// Saves the document to its current file and leaves it open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object target)
        {
            ((_Document)target).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentsCount(object target)
        {
            // Counts every document open in the Word instance that this collection belongs to.
            return ((Documents)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            // string.Concat treats a null part as empty, so "ab", null and "c" give "abc"; a part
            // that is not a string throws InvalidCastException.
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // Forwards to edJcH9OrQ64WNrbZRf.NZFkUAOzGAGcl with no arguments and returns nothing,
            // so any effect comes only from that call.
            eIQAJ3BrGWBNhiB9AM.edJcH9OrQ64WNrbZRf.NZFkUAOzGAGcl();
        }
    }
}
