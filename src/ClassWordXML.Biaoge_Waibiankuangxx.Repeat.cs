/*
 * Scores one check on a Word table's outer border. It asks GetTableInDocument for a table using
 * the integer parsed from strStar, picks the top, bottom, left or right border according to
 * strOld, and compares that border's style, width and colour with strNew1, strNew2 and strNew3.
 * Before comparing, the expected style and colour are translated through fixed parallel lookup
 * tables, and the width is converted to the eighths-of-a-point unit Open XML uses for border size.
 * Expected values left null or empty are skipped, and every value that is given must match.
 */
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using StringTable;

namespace GalneRa
{
    partial class ClassWordXML
    {

        private float Biaoge_Waibiankuangxx(WordprocessingDocument wd, Word_ScorePoint r)
        {
            //直尺对象为空，返回错误
            if (r == null)
            {
                WriteError(this.strBackError, this.strError);
                return 0f;
            }
            // Everything below reads the strNew, strOld and strStar fields, so this call must come
            // first.
            getruler(r);
            // rt records whether at least one comparison actually ran. It starts false so that a
            // check with nothing to compare still scores 0.
            bool rt = false;
            // Expected width in eighths of a point. It stays 0 when strNew2 is empty, but the size
            // comparison is skipped in that case anyway.
            double expr18 = 0d;

            if (this.strNew1 != null && StringNotEquals(this.strNew1, ""))
            {
                string[] carryset = new string[]
                {
                    Strings.e8Z2cyNK3(41870), Strings.e8Z2cyNK3(41880), Strings.e8Z2cyNK3(41890), Strings.e8Z2cyNK3(41902), Strings.e8Z2cyNK3(41914),
                    Strings.e8Z2cyNK3(41926), Strings.e8Z2cyNK3(41938), Strings.e8Z2cyNK3(41950), Strings.e8Z2cyNK3(41960), Strings.e8Z2cyNK3(41970),
                    Strings.e8Z2cyNK3(41984), Strings.e8Z2cyNK3(41998), Strings.e8Z2cyNK3(42014), Strings.e8Z2cyNK3(42028), Strings.e8Z2cyNK3(42042),
                    Strings.e8Z2cyNK3(42058), Strings.e8Z2cyNK3(42076), Strings.e8Z2cyNK3(42094), Strings.e8Z2cyNK3(42114), Strings.e8Z2cyNK3(42126),
                    Strings.e8Z2cyNK3(42138), Strings.e8Z2cyNK3(42148), Strings.e8Z2cyNK3(42162), Strings.e8Z2cyNK3(42176), Strings.e8Z2cyNK3(42188)
                };
                string[] carry9m = new string[]
                {
                    Strings.e8Z2cyNK3(5760), Strings.e8Z2cyNK3(42200), Strings.e8Z2cyNK3(42216), Strings.e8Z2cyNK3(42226), Strings.e8Z2cyNK3(42254),
                    Strings.e8Z2cyNK3(42282), Strings.e8Z2cyNK3(42300), Strings.e8Z2cyNK3(42324), Strings.e8Z2cyNK3(42340), Strings.e8Z2cyNK3(42356),
                    Strings.e8Z2cyNK3(42394), Strings.e8Z2cyNK3(42432), Strings.e8Z2cyNK3(42478), Strings.e8Z2cyNK3(42512), Strings.e8Z2cyNK3(42546),
                    Strings.e8Z2cyNK3(42588), Strings.e8Z2cyNK3(42626), Strings.e8Z2cyNK3(42664), Strings.e8Z2cyNK3(42710), Strings.e8Z2cyNK3(42722),
                    Strings.e8Z2cyNK3(42746), Strings.e8Z2cyNK3(42778), Strings.e8Z2cyNK3(42798), Strings.e8Z2cyNK3(42820), Strings.e8Z2cyNK3(42834)
                };
                // The trimmed strNew1 is matched against carryset and replaced by the carry9m
                // entry at the same index. If nothing matches, strNew1 is kept as given,
                // untrimmed. The bound is fixed at 25, so both arrays must keep at least 25
                // entries; this loop is outside the try, so an index error would escape the
                // method.
                for (int carry10i = 0; carry10i < 25; carry10i++)
                {
                    if (StringEquals(carryset[carry10i], TrimString(this.strNew1)))
                    {
                        this.strNew1 = carry9m[carry10i];
                        break;
                    }
                }
            }

            if (this.strNew2 != null && StringNotEquals(this.strNew2, ""))
            {
                // When the helper returns a positive value for strNew2 and this constant, the
                // constant is removed by ReplaceText before parsing.
                if (dYASatZSIXynenddJ1t(this.strNew2, Strings.e8Z2cyNK3(40346)) > 0)
                {
                    // Open XML border size is measured in eighths of a point, so "1.5" becomes 12
                    // and "0.5" becomes 4.
                    expr18 = ParseDouble(ReplaceText(this.strNew2, Strings.e8Z2cyNK3(40346), "")) * 8d;
                }
                else
                {
                    expr18 = ParseDouble(this.strNew2) * 8d;
                }
            }

            if (this.strNew3 != null && StringNotEquals(this.strNew3, ""))
            {
                string[] setttleSetWords = new string[]
                {
                    Strings.e8Z2cyNK3(42850), Strings.e8Z2cyNK3(31806), Strings.e8Z2cyNK3(42864), Strings.e8Z2cyNK3(42884), Strings.e8Z2cyNK3(42910),
                    Strings.e8Z2cyNK3(31740), Strings.e8Z2cyNK3(42924), Strings.e8Z2cyNK3(42946), Strings.e8Z2cyNK3(42964), Strings.e8Z2cyNK3(42984),
                    Strings.e8Z2cyNK3(43008), Strings.e8Z2cyNK3(43020), Strings.e8Z2cyNK3(43032), Strings.e8Z2cyNK3(43046), Strings.e8Z2cyNK3(43062),
                    Strings.e8Z2cyNK3(43082), Strings.e8Z2cyNK3(43104), Strings.e8Z2cyNK3(43128), Strings.e8Z2cyNK3(43154), Strings.e8Z2cyNK3(43186),
                    Strings.e8Z2cyNK3(43212), Strings.e8Z2cyNK3(43236), Strings.e8Z2cyNK3(43252), Strings.e8Z2cyNK3(43272), Strings.e8Z2cyNK3(43284),
                    Strings.e8Z2cyNK3(31772), Strings.e8Z2cyNK3(43296), Strings.e8Z2cyNK3(43308), Strings.e8Z2cyNK3(43328), Strings.e8Z2cyNK3(43346),
                    Strings.e8Z2cyNK3(43358), Strings.e8Z2cyNK3(43380), Strings.e8Z2cyNK3(43396), Strings.e8Z2cyNK3(43410), Strings.e8Z2cyNK3(40028),
                    Strings.e8Z2cyNK3(43426), Strings.e8Z2cyNK3(43438), Strings.e8Z2cyNK3(43458), Strings.e8Z2cyNK3(43474), Strings.e8Z2cyNK3(43490)
                };
                string[] carry25x = new string[]
                {
                    Strings.e8Z2cyNK3(6072), Strings.e8Z2cyNK3(6104), Strings.e8Z2cyNK3(6338), Strings.e8Z2cyNK3(40064), Strings.e8Z2cyNK3(6400),
                    Strings.e8Z2cyNK3(6152), Strings.e8Z2cyNK3(6382), Strings.e8Z2cyNK3(6136), Strings.e8Z2cyNK3(6364), Strings.e8Z2cyNK3(6160),
                    Strings.e8Z2cyNK3(40074), Strings.e8Z2cyNK3(6312), Strings.e8Z2cyNK3(6144), Strings.e8Z2cyNK3(40084), Strings.e8Z2cyNK3(6268),
                    Strings.e8Z2cyNK3(6284), Strings.e8Z2cyNK3(6234), Strings.e8Z2cyNK3(6320), Strings.e8Z2cyNK3(6224), Strings.e8Z2cyNK3(6242),
                    Strings.e8Z2cyNK3(6390), Strings.e8Z2cyNK3(40092), Strings.e8Z2cyNK3(40102), Strings.e8Z2cyNK3(40112), Strings.e8Z2cyNK3(6408),
                    Strings.e8Z2cyNK3(6088), Strings.e8Z2cyNK3(6258), Strings.e8Z2cyNK3(6374), Strings.e8Z2cyNK3(6216), Strings.e8Z2cyNK3(6400),
                    Strings.e8Z2cyNK3(40122), Strings.e8Z2cyNK3(6168), Strings.e8Z2cyNK3(6080), Strings.e8Z2cyNK3(6112), Strings.e8Z2cyNK3(43506),
                    Strings.e8Z2cyNK3(43534), Strings.e8Z2cyNK3(43544), Strings.e8Z2cyNK3(43560), Strings.e8Z2cyNK3(43592), Strings.e8Z2cyNK3(43612)
                };
                // This mapping runs the opposite way from the style one: the match is looked up in
                // carry25x and replaced by setttleSetWords at the same index. Both arrays have 40
                // entries, and because of the break the earliest match wins if a key repeats.
                for (int carry25i = 0; carry25i < 40; carry25i++)
                {
                    if (StringEquals(carry25x[carry25i], TrimString(this.strNew3)))
                    {
                        this.strNew3 = setttleSetWords[carry25i];
                        break;
                    }
                }
            }

            // Any exception from here on scores 0 through the catch, including one from ParseInt
            // or from a cast whose object is not the expected type.
            try
            {
                Table objTable = (Table)GetTableInDocument(wd, ParseInt(this.strStar));
                if (objTable != null)
                {
                    TableProperties tableProperties = objTable.Elements<TableProperties>().FirstOrDefault<TableProperties>();
                    // A missing table, missing table properties or missing borders skips every
                    // comparison, leaving rt false so the method scores 0 after the try.
                    if (tableProperties != null && GetTableBorders(tableProperties) != null)
                    {
                        string fc = string.Empty;
                        string ctr = (string)this.strOld;
                        BorderType border = null;
                        // strOld chooses the side. A value equal to none of the four constants
                        // leaves border null, so no comparison runs.
                        if (StringEquals(ctr, Strings.e8Z2cyNK3(43648)))
                        {
                            TopBorder toper = (TopBorder)GetTableTopBorder(GetTableBorders(tableProperties));
                            border = toper;
                        }
                        else if (StringEquals(ctr, Strings.e8Z2cyNK3(43658)))
                        {
                            BottomBorder bottomer = (BottomBorder)GetTableBottomBorder(GetTableBorders(tableProperties));
                            border = bottomer;
                        }
                        else if (StringEquals(ctr, Strings.e8Z2cyNK3(43668)))
                        {
                            LeftBorder lefter = (LeftBorder)GetTableLeftBorder(GetTableBorders(tableProperties));
                            border = lefter;
                        }
                        else if (StringEquals(ctr, Strings.e8Z2cyNK3(43678)))
                        {
                            RightBorder righter = (RightBorder)GetTableRightBorder(GetTableBorders(tableProperties));
                            border = righter;
                        }

                        if (border != null)
                        {
                            // A border with no val attribute throws here and is handled by the
                            // catch below. The enum's string form is what gets compared with the
                            // mapped strNew1.
                            BorderValues Insider = border.Val.Value;
                            fc = Insider.ToString();
                            // The checks run in order (style, then width, then colour). The first
                            // mismatch returns 0 at once, so later checks are not evaluated.
                            if (this.strNew1 != null && StringNotEquals(this.strNew1, ""))
                            {
                                if (!StringEquals(fc, this.strNew1))
                                {
                                    WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                rt = true;
                            }
                            if (this.strNew2 != null && StringNotEquals(this.strNew2, ""))
                            {
                                // This is an exact double comparison. A border size of 12 passes
                                // for "1.5", while "1.4" gives 11.2, which can never equal an
                                // integer size.
                                if (ConvertUInt32Value(GetBorderSize(border)) != expr18)
                                {
                                    WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                rt = true;
                            }
                            if (this.strNew3 != null && StringNotEquals(this.strNew3, ""))
                            {
                                // The colour attribute is compared as stored, through
                                // StringEquals, with the possibly mapped strNew3.
                                if (!StringEquals(ConvertStringValue(GetBorderColor(border)), this.strNew3))
                                {
                                    WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                rt = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(this.strBackError, this.strError);
                return 0f;
            }

            // Reached with rt false when every strNew field was empty, or when the table,
            // properties, borders or side could not be found.
            if (!rt)
            {
                WriteError(this.strBackError, this.strError);
                return 0f;
            }
            // The full fltScor is awarded only when every given value matched; there is no partial
            // credit.
            return this.fltScor;
        }
    }
}
