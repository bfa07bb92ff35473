/*
 * Wraps Word automation for reading document formatting. The constructor clears the instance's
 * text fields and starts a Word Application. A long set of static helpers each take an untyped
 * object, cast it to one concrete string, collection or Word interop type, and return one property
 * or the result of one call. Callers pass COM objects such as fonts, paragraph formats, borders,
 * cells and shading into these helpers, so a wrong argument type surfaces as an
 * InvalidCastException inside the helper. The helpers share no state. The string conversion
 * helpers parse with the current culture, which matters for decimal separators.
 */
namespace GalneRa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Word;

    internal partial class ClassWord
    {
        /// <summary>
        /// Builds an instance with its text fields cleared and its own Word Application running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClassWord()
        {
            // All text fields start as empty strings rather than null, so their Length, Trim or
            // comparison can be read before anything else is assigned.
            this.strStar = "";
            this.strEnd = "";
            this.strOld = "";
            this.strNew1 = "";
            this.strNew2 = "";
            this.strNew3 = "";
            this.strDescrErr = "";
            this.strfen = "";
            this.strError = "";
            this.strBackError = "";
            // intKG is the only numeric field given a starting value here.
            this.intKG = 2;
            // Creating the Application starts a Word automation server through COM for this
            // instance; that server runs outside the .NET process and keeps running until it is
            // quit, even after this object is collected.
            this.myword = new Application();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromClsid(Guid c)
        {
            // Returns a type bound to the COM class registered under the given CLSID; passing it
            // to CreateInstance is what actually starts the server.
            return Marshal.GetTypeFromCLSID(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateInstance(Type c)
        {
            // For a COM type this activates the registered server and throws a COMException if the
            // class is not registered.
            return Activator.CreateInstance(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetScorePointCount(object c)
        {
            // The argument must be a List<ScorePoint>; a null argument passes the cast and then
            // throws NullReferenceException on Count.
            return ((List<ScorePoint>) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            // File.Exists returns false instead of throwing for null, empty or inaccessible paths.
            return File.Exists((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            // File.Delete does nothing when the file is absent, but throws if the directory is
            // missing or the file is locked or read-only.
            File.Delete((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScorePointItem(object c, int index)
        {
            // Reads the Word_ScorePoint indexer at the given position; the bounds rule is that
            // indexer's own.
            return ((Word_ScorePoint) c)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            // Trim removes leading and trailing white space, including the ideographic full-width
            // space.
            return ((string) c).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            // Length counts UTF-16 code units, so a character outside the basic plane counts as 2.
            return ((string) c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object e)
        {
            // The == operator compares ordinally and treats two nulls as equal, unlike calling
            // Equals on a null string.
            return ((((string) c) == ((string) e)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            // Returns a constant; NoInlining keeps it a real call at each use.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            // Returns a constant, the counterpart of AlwaysTrue.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Environment.NewLine is CR LF on Windows.
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e)
        {
            // The + operator treats a null string as empty, so null arguments give no exception
            // here; only a wrong type fails the cast.
            return ((string) c) + ((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendAllText(object c, object e)
        {
            // AppendAllText creates the file if absent and writes UTF-8 without a byte-order mark;
            // the directory must already exist.
            File.AppendAllText((string) c, (string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ComputeStringHash(object c)
        {
            // Delegates hashing to dh; this helper adds only the cast.
            return dh.ComputeStringHash((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32FromString(object c)
        {
            // Convert.ToInt32 returns 0 for a null string but throws FormatException for empty or
            // non-numeric text, so "12" gives 12 while "1.5" throws.
            return Convert.ToInt32((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetParagraphCount(object c)
        {
            // Word collection indexes start at 1, so valid items run from 1 to this Count.
            return ((Paragraphs) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHyperlinkCount(object c)
        {
            return ((Hyperlinks) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object e)
        {
            // The != operator is ordinal too, so a null and an empty string count as different.
            return ((((string) c) != ((string) e)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object c)
        {
            // ToLower follows the current culture, so under a Turkish culture "I" becomes a
            // dotless i.
            return ((string) c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object c, object e)
        {
            // Contains is ordinal and case-sensitive; an empty search string always matches and a
            // null one throws ArgumentNullException.
            return ((string) c).Contains((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object e)
        {
            // A null or empty separator array splits on white space; adjacent separators produce
            // empty entries, so "a,,b" split on ',' gives three parts.
            return ((string) c).Split((char[]) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableCount(object c)
        {
            return ((Tables) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32FromInt(int c)
        {
            // Converting an int to Int32 returns the value unchanged.
            return Convert.ToInt32(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCellsHeight(object c)
        {
            // Cell heights and widths from Word are in points, 72 to the inch.
            return ((Cells) c).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCellsWidth(object c)
        {
            return ((Cells) c).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdParagraphAlignment GetParagraphFormatAlignment(object c)
        {
            // For paragraphs with mixed alignment Word returns wdUndefined here rather than a real
            // alignment member.
            return ((_ParagraphFormat) c).Alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object c, object e)
        {
            // This IndexOf overload is culture-sensitive; it returns -1 when the text is absent
            // and 0 for an empty search string.
            return ((string) c).IndexOf((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object c, int e, int i)
        {
            // Substring takes a start and a length, not an end: start 2 and length 3 on "abcdef"
            // give "cde", and running past the end throws ArgumentOutOfRangeException.
            return ((string) c).Substring(e, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLineWeight(object c)
        {
            // LineFormat.Weight is the line thickness in points.
            return ((LineFormat) c).Weight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Microsoft.Office.Core.MsoLineStyle GetLineStyle(object c)
        {
            return ((LineFormat) c).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Microsoft.Office.Core.MsoReflectionType GetReflectionType(object c)
        {
            return ((ReflectionFormat) c).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetGlowRadius(object c)
        {
            return ((GlowFormat) c).Radius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdThemeColorIndex GetObjectThemeColor(object c)
        {
            return ((ColorFormat) c).ObjectThemeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColorRgb(object c)
        {
            // RGB packs red into the low byte, so pure red reads 255 and pure blue reads 16711680.
            return ((ColorFormat) c).RGB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Microsoft.Office.Core.MsoShadowStyle GetShadowStyle(object c)
        {
            return ((ShadowFormat) c).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Microsoft.Office.Core.MsoShadowType GetShadowType(object c)
        {
            return ((ShadowFormat) c).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetShadowTransparency(object c)
        {
            // Transparency runs from 0.0 for opaque to 1.0 for fully clear.
            return ((ShadowFormat) c).Transparency;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ToSingleFromString(object c)
        {
            // Convert.ToSingle parses with the current culture, so "1.5" fails where the decimal
            // separator is a comma.
            return Convert.ToSingle((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontStrikeThrough(object c)
        {
            // Word returns on/off font properties as int: 0 for off, a true value for on, and
            // wdUndefined when the range mixes both, so callers cannot read the result as a bool.
            return ((_Font) c).StrikeThrough;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontDoubleStrikeThrough(object c)
        {
            return ((_Font) c).DoubleStrikeThrough;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdUnderline GetFontUnderline(object c)
        {
            // Underline is an enum, so it tells single, double, dotted and other styles apart
            // rather than only on or off.
            return ((_Font) c).Underline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdEmphasisMark GetFontEmphasisMark(object c)
        {
            return ((_Font) c).EmphasisMark;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontSuperscript(object c)
        {
            return ((_Font) c).Superscript;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontSubscript(object c)
        {
            return ((_Font) c).Subscript;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontShadow(object c)
        {
            return ((_Font) c).Shadow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontOutline(object c)
        {
            return ((_Font) c).Outline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontEmboss(object c)
        {
            return ((_Font) c).Emboss;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontEngrave(object c)
        {
            return ((_Font) c).Engrave;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontSmallCaps(object c)
        {
            return ((_Font) c).SmallCaps;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontAllCaps(object c)
        {
            return ((_Font) c).AllCaps;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontHidden(object c)
        {
            return ((_Font) c).Hidden;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdLineStyle GetBordersOutsideLineStyle(object c)
        {
            return ((Borders) c).OutsideLineStyle;
        }

        /// <summary>
        /// Select moves Word's selection to the whole document, replacing whatever was selected
        /// before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectDocument(object c)
        {
            ((_Document) c).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFieldCount(object c)
        {
            return ((Fields) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdFieldType GetFieldType(object c)
        {
            // Field.Type identifies the kind of field code, such as a page number or a table of
            // contents.
            return ((Field) c).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object c, object e, object i)
        {
            // Replace swaps every ordinal occurrence; an empty search value throws
            // ArgumentException, and a null replacement removes the matches.
            return ((string) c).Replace((string) e, (string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdParagraphAlignment GetParagraphAlignment(object c)
        {
            return ((Paragraph) c).Alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ToCharFromString(object c)
        {
            // Convert.ToChar needs a string of exactly one character: "A" gives 'A', empty or
            // longer text throws FormatException, and null throws ArgumentNullException.
            return Convert.ToChar((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32FromChar(char c)
        {
            // Converting a char to Int32 gives its UTF-16 code, so 'A' gives 65.
            return Convert.ToInt32(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdListType GetListType(object c)
        {
            // ListType tells whether the range has bullets, simple or outline numbering, or no
            // list at all.
            return ((ListFormat) c).ListType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringFromInt(int c)
        {
            return Convert.ToString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object c, object e, object i)
        {
            // string.Concat on objects turns null into empty and calls ToString on the rest, so 3,
            // "-" and 4 give "3-4".
            return string.Concat(c, e, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdVerticalAlignment GetPageVerticalAlignment(object c)
        {
            // This is the vertical alignment of text on the page, taken from PageSetup rather than
            // from any paragraph.
            return ((PageSetup) c).VerticalAlignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDoubleFromString(object c)
        {
            return Convert.ToDouble((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetSpaceBefore(object c)
        {
            // SpaceBefore is in points, while LineUnitBefore gives the gap in grid lines; both are
            // read because the gap can be set in either unit.
            return ((_ParagraphFormat) c).SpaceBefore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimalFromString(object c)
        {
            // Decimal parsing avoids binary rounding, so "0.1" stays exactly 0.1.
            return Convert.ToDecimal((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLineUnitBefore(object c)
        {
            return ((_ParagraphFormat) c).LineUnitBefore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetSpaceAfter(object c)
        {
            return ((_ParagraphFormat) c).SpaceAfter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLineUnitAfter(object c)
        {
            return ((_ParagraphFormat) c).LineUnitAfter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdCellVerticalAlignment GetCellVerticalAlignment(object c)
        {
            return ((Cell) c).VerticalAlignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdLineStyle GetBorderLineStyle(object c)
        {
            return ((Border) c).LineStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontBold(object c)
        {
            return ((_Font) c).Bold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSpacing(object c)
        {
            // Spacing is the character spacing in points, and negative values mean condensed text.
            return ((_Font) c).Spacing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColorIndex GetHighlightColorIndex(object c)
        {
            // HighlightColorIndex belongs to the Range, not to its Font, so the argument here must
            // be a Range.
            return ((Range) c).HighlightColorIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdAnimation GetFontAnimation(object c)
        {
            return ((_Font) c).Animation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object c, RuntimeFieldHandle e)
        {
            // InitializeArray copies the static data behind the field handle into the array; the
            // array must have a primitive element type and a size matching that data.
            RuntimeHelpers.InitializeArray((Array) c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object c)
        {
            // Size is in points; a range with mixed sizes returns wdUndefined.
            return ((_Font) c).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdTextureIndex GetShadingTexture(object c)
        {
            return ((Shading) c).Texture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringFromDouble(double c)
        {
            // Double to string follows the current culture, so 10.5 gives "10.5" or "10,5".
            return Convert.ToString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColor GetShadingBackgroundPatternColor(object c)
        {
            // BackgroundPatternColor gives an exact WdColor, while BackgroundPatternColorIndex
            // gives an entry of Word's fixed palette; shading can be set either way.
            return ((Shading) c).BackgroundPatternColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColorIndex GetShadingBackgroundPatternColorIndex(object c)
        {
            return ((Shading) c).BackgroundPatternColorIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableAutoFormatType(object c)
        {
            return ((Table) c).AutoFormatType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowsWrapAroundText(object c)
        {
            // WrapAroundText is an int flag telling whether surrounding text flows around the
            // table.
            return ((Rows) c).WrapAroundText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellsCount(object c)
        {
            return ((Cells) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object c)
        {
            // Cell row and column indexes are 1-based, like the collections they come from.
            return ((Cell) c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object c)
        {
            return ((Cell) c).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCellWidth(object c)
        {
            return ((Cell) c).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            // With merged cells a row's cell count can differ from the table's column count.
            return ((Rows) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnCount(object c)
        {
            return ((Columns) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCellHeight(object c)
        {
            return ((Cell) c).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColor GetBorderColor(object c)
        {
            // Color gives the exact border colour, while ColorIndex gives a palette entry.
            return ((Border) c).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdColorIndex GetBorderColorIndex(object c)
        {
            return ((Border) c).ColorIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdLineWidth GetBorderLineWidth(object c)
        {
            // LineWidth is an enum of fixed widths such as wdLineWidth050pt for half a point, not
            // a free point value.
            return ((Border) c).LineWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16FromString(object c)
        {
            // ToInt16 throws OverflowException outside -32768 to 32767 and returns 0 for a null
            // string.
            return Convert.ToInt16((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16FromInt(int c)
        {
            // Out-of-range ints throw, so 40000 raises OverflowException.
            return Convert.ToInt16(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfStringFrom(object c, object e, int i)
        {
            // This overload searches from the given start index onward, culture-sensitively; a
            // start beyond the length throws.
            return ((string) c).IndexOf((string) e, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsHorizontalPosition(object c)
        {
            // HorizontalPosition is in points measured from whatever RelativeHorizontalPosition
            // names, so the two are read together.
            return ((Rows) c).HorizontalPosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDoubleFromObject(object c)
        {
            return Convert.ToDouble(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WdRelativeHorizontalPosition GetRowsRelativeHorizontalPosition(object c)
        {
            return ((Rows) c).RelativeHorizontalPosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRowsVerticalPosition(object c)
        {
            // VerticalPosition is in points, measured from the table's vertical reference.
            return ((Rows) c).VerticalPosition;
        }
    }
}
