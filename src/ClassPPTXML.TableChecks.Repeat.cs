/*
 * Scores table checks on a presentation's slides: each method loads the rule's settings into
 * instance fields, finds a table on the slide named by strSlider, and tests one property against
 * the expected values in the strNew and strOld fields. getruler(r) must run before any field is
 * read, because it fills the fields that every later step reads. A method returns fltScor when the
 * check passes. On a null rule, a thrown exception or a failed check, it calls WriteError with
 * strBackError and strError and returns 0, so the caller sees no difference between an error and a
 * wrong answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Passes only when the table has exactly strNew1 rows and every row has exactly strNew2
        /// cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_InsertTable(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // Loads this rule's values into the fields read below; any read before this call would
            // see the previous rule's values.
            getruler(r);
            bool flag = false;
            try
            {
                Table table = (Table)ResolveTableIfExists(pd, this.strSlider);
                if (table != null)
                {
                    IEnumerable<TableRow> enumerable = table.Elements<TableRow>();
                    // The row count is checked first, so the per-row tally below can only reach
                    // strNew1 if every row matches.
                    if (enumerable != null && enumerable.Count<TableRow>() == ParseInt(this.strNew1))
                    {
                        int num = 0;
                        foreach (TableRow tableRow in enumerable)
                        {
                            IEnumerable<TableCell> enumerable2 = tableRow.Elements<TableCell>();
                            if (enumerable2 != null && enumerable2.Count<TableCell>() == ParseInt(this.strNew2))
                            {
                                // num counts rows with the expected cell count. For example, with
                                // 3 rows of 4 cells and strNew1 = 3, strNew2 = 4, num ends at 3
                                // and the check passes. If one row has 5 cells, num is 2 and it
                                // fails.
                                num++;
                            }
                        }
                        if (num == ParseInt(this.strNew1))
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Passes as soon as any grid column's width meets the comparison chosen by strOld against
        /// strNew3, given in centimetres. Widths are DrawingML EMUs at 360000 per centimetre.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableLineWidth(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            try
            {
                Table table = (Table)ResolveTableIfExists(pd, this.strSlider);
                if (table != null)
                {
                    foreach (TableGrid tableGrid in table.Elements<TableGrid>())
                    {
                        foreach (GridColumn gridColumn in tableGrid.Elements<GridColumn>())
                        {
                            // Modes 0 to 5 mean equal within 0.001 cm, greater, greater-or-equal,
                            // less, less-or-equal and not equal. Any other value leaves flag
                            // false, so the check fails.
                            int compareMode = ParseInt(this.strOld);
                            long width = ToInt64ValueLong(GetGridColumnWidth(gridColumn));
                            switch (compareMode)
                            {
                                case 0:
                                    // The width is converted to centimetres before the tolerance
                                    // test. For example, 914400 EMU gives 2.54, which matches
                                    // strNew3 = "2.54". Modes 1 to 5 instead scale the expected
                                    // centimetres up to EMUs and compare exactly.
                                    flag = GetAbsoluteValue(ConvertDoubleValue(width / 360000d) - ParseDouble(this.strNew3)) < 0.001;
                                    break;
                                case 1:
                                    flag = width > ParseDouble(this.strNew3) * 360000d;
                                    break;
                                case 2:
                                    flag = width >= ParseDouble(this.strNew3) * 360000d;
                                    break;
                                case 3:
                                    flag = width < ParseDouble(this.strNew3) * 360000d;
                                    break;
                                case 4:
                                    flag = width <= ParseDouble(this.strNew3) * 360000d;
                                    break;
                                case 5:
                                    flag = width != ParseDouble(this.strNew3) * 360000d;
                                    break;
                            }
                            // Each column overwrites flag, so stopping at the first match is what
                            // makes this an "any column" test; without the break a later failing
                            // column would reset it.
                            if (flag)
                            {
                                break;
                            }
                        }
                        // Also leaves the outer grid loop, so a match in one grid is not
                        // overwritten by a later grid.
                        if (flag)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Compares the table's total height, the sum of all row heights, with strNew1 in
        /// centimetres, using the comparison mode in strOld.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableHeight(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            // height accumulates in EMUs. A table with no rows stays at 0, which is still
            // compared, so an expected height of 0 would pass in mode 0.
            double height = 0d;
            try
            {
                Table table = (Table)ResolveTableIfExists(pd, this.strSlider);
                if (table != null)
                {
                    foreach (TableRow tableRow in table.Elements<TableRow>())
                    {
                        // For example, two rows of 360000 EMU each sum to 720000, which is 2.0 cm
                        // after the division below.
                        height += ToInt64ValueLong(GetTableRowHeight(tableRow));
                    }

                    // Same mode numbering as the column-width check, but both sides are compared
                    // in centimetres; an unknown mode leaves flag false.
                    switch (ParseInt(this.strOld))
                    {
                        case 0:
                            flag = GetAbsoluteValue(height / 360000d - ParseDouble(this.strNew1)) < 0.001;
                            break;
                        case 1:
                            flag = height / 360000d > ParseDouble(this.strNew1);
                            break;
                        case 2:
                            flag = height / 360000d >= ParseDouble(this.strNew1);
                            break;
                        case 3:
                            flag = height / 360000d < ParseDouble(this.strNew1);
                            break;
                        case 4:
                            flag = height / 360000d <= ParseDouble(this.strNew1);
                            break;
                        case 5:
                            flag = height / 360000d != ParseDouble(this.strNew1);
                            break;
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Checks the table's applied style: it reads the style id from the table properties,
        /// resolves the matching style entry, and tests that entry's name against strNew1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableYangShi(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            try
            {
                // text stays empty when there are no properties, no style id or no id text. The
                // empty test below then skips the style lookup and the check fails.
                string text = string.Empty;
                // This lookup uses ResolveSlideTableIfExists rather than the ResolveTableIfExists
                // used by the other checks.
                Table table = (Table)ResolveSlideTableIfExists(pd, this.strSlider);
                if (table != null)
                {
                    TableProperties tableProperties = (TableProperties)GetTableProperties(table);
                    if (tableProperties != null)
                    {
                        IEnumerable<TableStyleId> enumerable = tableProperties.Elements<TableStyleId>();
                        if (enumerable != null && enumerable.Count<TableStyleId>() > 0)
                        {
                            // Only the first style id element is used if several are present.
                            TableStyleId tableStyleId = enumerable.FirstOrDefault<TableStyleId>();
                            if (GetText(tableStyleId) != null)
                            {
                                text = (string)GetText(tableStyleId);
                            }
                        }
                    }
                    if (AreStringsDifferent(text, string.Empty))
                    {
                        TableStyleEntry tableStyleEntry = (TableStyleEntry)ResolveTableStyleEntryByStyleId(pd, text);
                        if (tableStyleEntry != null)
                        {
                            StringValue styleName = (StringValue)GetTableStyleName(tableStyleEntry);
                            if (styleName != null)
                            {
                                // When strNew1 equals either of the two localized values tested
                                // here, the check passes only if the style name does not contain
                                // localized text 24446.
                                if (AreStringsEqual(this.strNew1, Localization.Messages.GetString(24446)))
                                {
                                    flag = !ContainsText(styleName.Value, Localization.Messages.GetString(24446));
                                }
                                else if (AreStringsEqual(this.strNew1, Localization.Messages.GetString(5362)))
                                {
                                    flag = !ContainsText(styleName.Value, Localization.Messages.GetString(24446));
                                }
                                else
                                {
                                    // Otherwise localized text 630 is removed from both the style
                                    // name and strNew1, and the check passes when the stripped
                                    // name contains the stripped expected value.
                                    flag = ContainsText(ReplaceText(styleName.Value, Localization.Messages.GetString(630), ""), ReplaceText(this.strNew1, Localization.Messages.GetString(630), ""));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Reads the text of one table cell, addressed by row strNew1 and column strNew2, and
        /// compares it with strNew3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableNeiRong(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            try
            {
                string text = (string)ResolveTableCellData(pd, this.strSlider, ParseInt(this.strNew1), ParseInt(this.strNew2));
                // A null result means the cell could not be resolved, and the check fails.
                if (text != null)
                {
                    // Mode 0 needs an exact match and mode 1 needs the cell to contain strNew3;
                    // any other mode fails.
                    int compareMode = ParseInt(this.strOld);
                    if (compareMode == 0)
                    {
                        if (AreStringsEqual(text, this.strNew3))
                        {
                            flag = true;
                        }
                    }
                    else if (compareMode == 1)
                    {
                        if (ContainsText(text, this.strNew3))
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Finds the paragraph holding text strNew3 in the cell at row strNew1, column strNew2, and
        /// passes when its alignment's enum name equals strShape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableAlignment(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            try
            {
                Paragraph paragraph = (Paragraph)ResolveParagraphInTableCellByText(pd, this.strSlider, ParseInt(this.strNew1), ParseInt(this.strNew2), this.strNew3);
                if (paragraph != null)
                {
                    ParagraphProperties paragraphProperties = (ParagraphProperties)GetParagraphProperties(paragraph);
                    // A paragraph without an explicit alignment attribute fails here, even though
                    // it still gets an inherited or default alignment when shown.
                    if (paragraphProperties != null && paragraphProperties.Alignment != null)
                    {
                        TextAlignmentTypeValues alignment = paragraphProperties.Alignment.Value;
                        // The comparison is on the enum value's ToString text, so strShape must
                        // hold the member name exactly as the enum spells it.
                        if (AreStringsEqual(alignment.ToString(), this.strShape))
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }
    }
}
