/*
 * Scores one table-border requirement against a Word document and returns either the task's full
 * score or zero. The requirement fields are loaded first. Style and colour names are then swapped
 * for document values through parallel lookup tables, and the width is converted to the document's
 * size unit. After that, one outer border of the chosen table is read and each requirement that
 * was given is compared with it. Every failure path calls WriteError with the same two fields
 * before returning zero, and any exception is also scored as zero.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor only when the chosen border exists and at least one given requirement
        /// was checked with none failing. A null rule point, a missing table or border, an unknown
        /// side name, a thrown exception or a rule with no requirements all give zero and an error
        /// record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Waibiankuangxx(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless at least one requirement is actually compared, so a rule that
            // sets no style, width or colour can never earn the score.
            bool matched = false;
            // Holds the required width in the border's size unit, which is an eighth of a point.
            // It stays zero when no width is given, but it is then never compared.
            double expectedSize = 0d;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Runs before any requirement field is read, because everything below relies on
            // strNew1, strNew2, strNew3, strStar and strOld.
            getruler(r);

            if (strNew1 != null)
            {
                // styleNames and styleValues are parallel arrays: the name at index i is replaced
                // by the value at the same index, so both must keep the same length and order.
                string[] styleNames = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(31052),
                    StringResources.Texts.e8Z2cyNK3(31062),
                    StringResources.Texts.e8Z2cyNK3(31072),
                    StringResources.Texts.e8Z2cyNK3(31084),
                    StringResources.Texts.e8Z2cyNK3(31096),
                    StringResources.Texts.e8Z2cyNK3(31108),
                    StringResources.Texts.e8Z2cyNK3(31120),
                    StringResources.Texts.e8Z2cyNK3(31132),
                    StringResources.Texts.e8Z2cyNK3(31142),
                    StringResources.Texts.e8Z2cyNK3(31152),
                    StringResources.Texts.e8Z2cyNK3(31166),
                    StringResources.Texts.e8Z2cyNK3(31180),
                    StringResources.Texts.e8Z2cyNK3(31196),
                    StringResources.Texts.e8Z2cyNK3(31210),
                    StringResources.Texts.e8Z2cyNK3(31224),
                    StringResources.Texts.e8Z2cyNK3(31240),
                    StringResources.Texts.e8Z2cyNK3(31258),
                    StringResources.Texts.e8Z2cyNK3(31276),
                    StringResources.Texts.e8Z2cyNK3(31296),
                    StringResources.Texts.e8Z2cyNK3(31308),
                    StringResources.Texts.e8Z2cyNK3(31320),
                    StringResources.Texts.e8Z2cyNK3(31330),
                    StringResources.Texts.e8Z2cyNK3(31344),
                    StringResources.Texts.e8Z2cyNK3(31358),
                    StringResources.Texts.e8Z2cyNK3(31370)
                };
                string[] styleValues = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(3952),
                    StringResources.Texts.e8Z2cyNK3(31382),
                    StringResources.Texts.e8Z2cyNK3(31398),
                    StringResources.Texts.e8Z2cyNK3(31408),
                    StringResources.Texts.e8Z2cyNK3(31436),
                    StringResources.Texts.e8Z2cyNK3(31464),
                    StringResources.Texts.e8Z2cyNK3(31482),
                    StringResources.Texts.e8Z2cyNK3(31506),
                    StringResources.Texts.e8Z2cyNK3(31522),
                    StringResources.Texts.e8Z2cyNK3(31538),
                    StringResources.Texts.e8Z2cyNK3(31576),
                    StringResources.Texts.e8Z2cyNK3(31614),
                    StringResources.Texts.e8Z2cyNK3(31660),
                    StringResources.Texts.e8Z2cyNK3(31694),
                    StringResources.Texts.e8Z2cyNK3(31728),
                    StringResources.Texts.e8Z2cyNK3(31770),
                    StringResources.Texts.e8Z2cyNK3(31808),
                    StringResources.Texts.e8Z2cyNK3(31846),
                    StringResources.Texts.e8Z2cyNK3(31892),
                    StringResources.Texts.e8Z2cyNK3(31916),
                    StringResources.Texts.e8Z2cyNK3(31940),
                    StringResources.Texts.e8Z2cyNK3(31972),
                    StringResources.Texts.e8Z2cyNK3(31992),
                    StringResources.Texts.e8Z2cyNK3(32014),
                    StringResources.Texts.e8Z2cyNK3(32028)
                };

                // Compares the trimmed requirement with each known name and stops at the first
                // match. If no name matches, strNew1 keeps its original untrimmed text, and that
                // text is what gets compared with the border later.
                for (int index = 0; index < styleNames.Length; index++)
                {
                    if (StringEquals(styleNames[index], TrimString(strNew1)))
                    {
                        strNew1 = styleValues[index];
                        break;
                    }
                }
            }

            if (strNew2 != null)
            {
                // The unit text is stripped only when it is found after the first character. For
                // example, "1.5" followed by the unit gives 1.5 × 8 = 12 eighths of a point.
                if (IndexOfText(strNew2, StringResources.Texts.e8Z2cyNK3(29492)) > 0)
                {
                    expectedSize = ParseDouble(ReplaceText(strNew2, StringResources.Texts.e8Z2cyNK3(29492), "")) * 8d;
                }
                else
                {
                    // With no unit text, the whole string is parsed, so "0.75" gives 6.
                    expectedSize = ParseDouble(strNew2) * 8d;
                }
            }

            if (strNew3 != null)
            {
                // colorCodes and colorNames are parallel arrays of 39 entries: a name at index i
                // maps to the code at index i.
                string[] colorCodes = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(32044),
                    StringResources.Texts.e8Z2cyNK3(23582),
                    StringResources.Texts.e8Z2cyNK3(32058),
                    StringResources.Texts.e8Z2cyNK3(32078),
                    StringResources.Texts.e8Z2cyNK3(32104),
                    StringResources.Texts.e8Z2cyNK3(23516),
                    StringResources.Texts.e8Z2cyNK3(32118),
                    StringResources.Texts.e8Z2cyNK3(32140),
                    StringResources.Texts.e8Z2cyNK3(32158),
                    StringResources.Texts.e8Z2cyNK3(32178),
                    StringResources.Texts.e8Z2cyNK3(32202),
                    StringResources.Texts.e8Z2cyNK3(32214),
                    StringResources.Texts.e8Z2cyNK3(28524),
                    StringResources.Texts.e8Z2cyNK3(32226),
                    StringResources.Texts.e8Z2cyNK3(32242),
                    StringResources.Texts.e8Z2cyNK3(32262),
                    StringResources.Texts.e8Z2cyNK3(32284),
                    StringResources.Texts.e8Z2cyNK3(32308),
                    StringResources.Texts.e8Z2cyNK3(32334),
                    StringResources.Texts.e8Z2cyNK3(32366),
                    StringResources.Texts.e8Z2cyNK3(32392),
                    StringResources.Texts.e8Z2cyNK3(32416),
                    StringResources.Texts.e8Z2cyNK3(32432),
                    StringResources.Texts.e8Z2cyNK3(32452),
                    StringResources.Texts.e8Z2cyNK3(32464),
                    StringResources.Texts.e8Z2cyNK3(23548),
                    StringResources.Texts.e8Z2cyNK3(32476),
                    StringResources.Texts.e8Z2cyNK3(32488),
                    StringResources.Texts.e8Z2cyNK3(32508),
                    StringResources.Texts.e8Z2cyNK3(32526),
                    StringResources.Texts.e8Z2cyNK3(32538),
                    StringResources.Texts.e8Z2cyNK3(32560),
                    StringResources.Texts.e8Z2cyNK3(32576),
                    StringResources.Texts.e8Z2cyNK3(32590),
                    StringResources.Texts.e8Z2cyNK3(29218),
                    StringResources.Texts.e8Z2cyNK3(32606),
                    StringResources.Texts.e8Z2cyNK3(32622),
                    StringResources.Texts.e8Z2cyNK3(32642),
                    StringResources.Texts.e8Z2cyNK3(32658)
                };
                string[] colorNames = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(4136),
                    StringResources.Texts.e8Z2cyNK3(4168),
                    StringResources.Texts.e8Z2cyNK3(4402),
                    StringResources.Texts.e8Z2cyNK3(29254),
                    StringResources.Texts.e8Z2cyNK3(4464),
                    StringResources.Texts.e8Z2cyNK3(4216),
                    StringResources.Texts.e8Z2cyNK3(4446),
                    StringResources.Texts.e8Z2cyNK3(4200),
                    StringResources.Texts.e8Z2cyNK3(4428),
                    StringResources.Texts.e8Z2cyNK3(4224),
                    StringResources.Texts.e8Z2cyNK3(29264),
                    StringResources.Texts.e8Z2cyNK3(4376),
                    StringResources.Texts.e8Z2cyNK3(4208),
                    StringResources.Texts.e8Z2cyNK3(29274),
                    StringResources.Texts.e8Z2cyNK3(4332),
                    StringResources.Texts.e8Z2cyNK3(4348),
                    StringResources.Texts.e8Z2cyNK3(4298),
                    StringResources.Texts.e8Z2cyNK3(4384),
                    StringResources.Texts.e8Z2cyNK3(4288),
                    StringResources.Texts.e8Z2cyNK3(4306),
                    StringResources.Texts.e8Z2cyNK3(4454),
                    StringResources.Texts.e8Z2cyNK3(29282),
                    StringResources.Texts.e8Z2cyNK3(29292),
                    StringResources.Texts.e8Z2cyNK3(29302),
                    StringResources.Texts.e8Z2cyNK3(4472),
                    StringResources.Texts.e8Z2cyNK3(4152),
                    StringResources.Texts.e8Z2cyNK3(4322),
                    StringResources.Texts.e8Z2cyNK3(4438),
                    StringResources.Texts.e8Z2cyNK3(4280),
                    StringResources.Texts.e8Z2cyNK3(4464),
                    StringResources.Texts.e8Z2cyNK3(29312),
                    StringResources.Texts.e8Z2cyNK3(4232),
                    StringResources.Texts.e8Z2cyNK3(4144),
                    StringResources.Texts.e8Z2cyNK3(4176),
                    StringResources.Texts.e8Z2cyNK3(32674),
                    StringResources.Texts.e8Z2cyNK3(32702),
                    StringResources.Texts.e8Z2cyNK3(32712),
                    StringResources.Texts.e8Z2cyNK3(32728),
                    StringResources.Texts.e8Z2cyNK3(32760)
                };

                // Stops at the first matching name, so if a name appears more than once, the
                // earlier index supplies the code. An unmatched colour is compared later exactly
                // as written.
                for (int index = 0; index < colorNames.Length; index++)
                {
                    if (StringEquals(colorNames[index], TrimString(strNew3)))
                    {
                        strNew3 = colorCodes[index];
                        break;
                    }
                }
            }

            // Everything that reads the document is inside this block, so a failed cast, a failed
            // parse or a border with no Val ends in the catch with a score of zero.
            try
            {
                // The table is chosen by the number parsed from strStar. If the helper returns an
                // element that is not a Table, the cast throws and the task scores zero.
                Table table = (Table)GetTableInDoc2(wd, ParseInt(strStar));
                if (table != null)
                {
                    // Only the first TableProperties child is examined. A table without one keeps
                    // matched false and scores zero.
                    TableProperties tableProperties = table.Elements<TableProperties>().FirstOrDefault();
                    if (tableProperties != null && GetTableBorders(tableProperties) != null)
                    {
                        BorderType border = null;
                        // strOld picks one of four sides. Any other value leaves border null, so
                        // no comparison runs and the result is zero.
                        if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(32780)))
                        {
                            border = (TopBorder)GetTableTopBorder(GetTableBorders(tableProperties));
                        }
                        else if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(32790)))
                        {
                            border = (BottomBorder)GetTableBottomBorder(GetTableBorders(tableProperties));
                        }
                        else if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(32800)))
                        {
                            border = (LeftBorder)GetTableLeftBorder(GetTableBorders(tableProperties));
                        }
                        else if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(32810)))
                        {
                            border = (RightBorder)GetTableRightBorder(GetTableBorders(tableProperties));
                        }

                        if (border != null)
                        {
                            // Reads the border's line style as text, so the translated style
                            // values must match the form this conversion produces.
                            string borderStyle = border.Val.Value.ToString();

                            // Each of the three checks runs only when its requirement is present
                            // and non-empty. The first mismatch returns zero at once, and each
                            // check that passes sets matched.
                            if (strNew1 != null && StringNotEquals(strNew1, ""))
                            {
                                if (!StringEquals(borderStyle, strNew1))
                                {
                                    WriteError(strBackError, strError);
                                    return 0f;
                                }
                                matched = true;
                            }

                            if (strNew2 != null && StringNotEquals(strNew2, ""))
                            {
                                // This is an exact equality between the whole-number size and the
                                // computed double. A width such as 1.3 gives 10.4, which no stored
                                // size can equal, so it always fails.
                                if (GetUInt32Value(GetBorderSize(border)) != expectedSize)
                                {
                                    WriteError(strBackError, strError);
                                    return 0f;
                                }
                                matched = true;
                            }

                            if (strNew3 != null && StringNotEquals(strNew3, ""))
                            {
                                // The stored colour text must equal the translated code exactly,
                                // or the given text if no name matched.
                                if (!StringEquals(ToStringValue(GetBorderColor(border)), strNew3))
                                {
                                    WriteError(strBackError, strError);
                                    return 0f;
                                }
                                matched = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised while reading the table or border is reported like a
                // mismatch.
                WriteError(strBackError, strError);
                return 0f;
            }

            // This is reached when the table, properties, borders or side were missing, or when no
            // requirement was given. In each case nothing was compared, so the result is zero.
            if (!matched)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Reached only after every given requirement matched and at least one was checked.
            return fltScor;
        }
    }
}
