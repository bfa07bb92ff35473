/*
 * Grades one table-style rule against a Word answer document, returning the rule's score or zero.
 * The method first reads the rule into shared fields with getruler. It then turns the expected
 * style name in strNew1 into a style id using two parallel lookup arrays. Next it picks a table by
 * the position parsed from strStar and compares that table's style value with strNew1. Every
 * failure path, including a null rule or any exception, ends in WriteError and a zero result.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;


namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Takes the open document and the scoring rule and returns either fltScor or 0; it never
        /// returns any other value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_AutoFormat(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule is reported through the same WriteError call as a failed check, and
            // getruler is never reached.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // This must run before the try block, since everything below reads only the shared
            // fields strNew1, strStar and fltScor and never touches r again.
            getruler(r);
            // Stays false unless every step below succeeds, so an early exit or a caught exception
            // both count as a failed check.
            bool c = false;
            try
            {
                // The name lookup runs only when an expected name is present; otherwise strNew1
                // reaches the comparison unchanged.
                if (StringNotEquals(strNew1, ""))
                {
                    // Holds the names to match; each entry lines up by index with the entry in s
                    // at the same position.
                    var o = new string[] { StringResources.Texts.GetString(43544), StringResources.Texts.GetString(43556), StringResources.Texts.GetString(43584), StringResources.Texts.GetString(43612), StringResources.Texts.GetString(43640), StringResources.Texts.GetString(43668), StringResources.Texts.GetString(43696), StringResources.Texts.GetString(43710), StringResources.Texts.GetString(43722), StringResources.Texts.GetString(43734), StringResources.Texts.GetString(43746), StringResources.Texts.GetString(43758), StringResources.Texts.GetString(43770), StringResources.Texts.GetString(43782), StringResources.Texts.GetString(43794), StringResources.Texts.GetString(43806), StringResources.Texts.GetString(43818), StringResources.Texts.GetString(43830), StringResources.Texts.GetString(43842), StringResources.Texts.GetString(43854), StringResources.Texts.GetString(43866), StringResources.Texts.GetString(43878), StringResources.Texts.GetString(43890), StringResources.Texts.GetString(43902), StringResources.Texts.GetString(43914), StringResources.Texts.GetString(43926), StringResources.Texts.GetString(43938), StringResources.Texts.GetString(43950), StringResources.Texts.GetString(43962), StringResources.Texts.GetString(43974), StringResources.Texts.GetString(43986), StringResources.Texts.GetString(43998), StringResources.Texts.GetString(44010), StringResources.Texts.GetString(44022), StringResources.Texts.GetString(44034), StringResources.Texts.GetString(44046), StringResources.Texts.GetString(44058), StringResources.Texts.GetString(44070), StringResources.Texts.GetString(44082), StringResources.Texts.GetString(44094), StringResources.Texts.GetString(44106), StringResources.Texts.GetString(44116), StringResources.Texts.GetString(44126), StringResources.Texts.GetString(44136), StringResources.Texts.GetString(44148), StringResources.Texts.GetString(44160), StringResources.Texts.GetString(44176), StringResources.Texts.GetString(44192), StringResources.Texts.GetString(44208), StringResources.Texts.GetString(44228), StringResources.Texts.GetString(44256), StringResources.Texts.GetString(44274), StringResources.Texts.GetString(44294), StringResources.Texts.GetString(44314), StringResources.Texts.GetString(44334), StringResources.Texts.GetString(44354), StringResources.Texts.GetString(44364), StringResources.Texts.GetString(44384), StringResources.Texts.GetString(44410) };
                    // Holds the replacement for each name in o at the same index. Some resource
                    // ids repeat here, so several names map to the same replacement.
                    var s = new string[] { StringResources.Texts.GetString(44438), StringResources.Texts.GetString(44446), StringResources.Texts.GetString(44454), StringResources.Texts.GetString(44462), StringResources.Texts.GetString(44470), StringResources.Texts.GetString(44478), StringResources.Texts.GetString(8796), StringResources.Texts.GetString(8884), StringResources.Texts.GetString(44486), StringResources.Texts.GetString(8830), StringResources.Texts.GetString(8836), StringResources.Texts.GetString(4084), StringResources.Texts.GetString(20486), StringResources.Texts.GetString(20492), StringResources.Texts.GetString(3596), StringResources.Texts.GetString(20498), StringResources.Texts.GetString(20506), StringResources.Texts.GetString(29710), StringResources.Texts.GetString(44492), StringResources.Texts.GetString(29718), StringResources.Texts.GetString(44500), StringResources.Texts.GetString(21466), StringResources.Texts.GetString(44508), StringResources.Texts.GetString(21694), StringResources.Texts.GetString(44516), StringResources.Texts.GetString(21916), StringResources.Texts.GetString(44524), StringResources.Texts.GetString(29726), StringResources.Texts.GetString(22248), StringResources.Texts.GetString(22256), StringResources.Texts.GetString(44532), StringResources.Texts.GetString(29734), StringResources.Texts.GetString(44540), StringResources.Texts.GetString(29742), StringResources.Texts.GetString(30870), StringResources.Texts.GetString(30724), StringResources.Texts.GetString(30732), StringResources.Texts.GetString(30214), StringResources.Texts.GetString(44548), StringResources.Texts.GetString(44556), StringResources.Texts.GetString(44564), StringResources.Texts.GetString(29750), StringResources.Texts.GetString(44572), StringResources.Texts.GetString(44580), StringResources.Texts.GetString(30802), StringResources.Texts.GetString(44588), StringResources.Texts.GetString(44596), StringResources.Texts.GetString(44604), StringResources.Texts.GetString(44612), StringResources.Texts.GetString(8796), StringResources.Texts.GetString(8796), StringResources.Texts.GetString(44622), StringResources.Texts.GetString(44632), StringResources.Texts.GetString(44632), StringResources.Texts.GetString(44642), StringResources.Texts.GetString(44652), StringResources.Texts.GetString(44660), StringResources.Texts.GetString(44670), StringResources.Texts.GetString(44680) };
                    // Both arrays are walked by the length of o, so s must have at least as many
                    // entries.
                    for (int x = 0; x < o.Length; x++)
                    {
                        // Only the trimmed copy of strNew1 is compared, and the first matching
                        // index wins. If no name matches, strNew1 keeps its original, untrimmed
                        // text.
                        if (StringEquals(o[x], TrimString(strNew1)))
                        {
                            strNew1 = s[x];
                            break;
                        }
                    }
                }
                // The table index comes from strStar; a missing table leaves c false.
                var e = (Table)GetTableInDoc2(wd, ParseInt(strStar));
                if (e != null)
                {
                    // Only the table's direct TableProperties children are read, and the first one
                    // is used.
                    var i = e.Elements<TableProperties>();
                    if (i != null && i.Count() >= 1)
                    {
                        var m = i.FirstOrDefault();
                        // GetTableStyle runs twice, once for the null test and once for the value.
                        // The test uses StringContains rather than the StringEquals used in the
                        // lookup.
                        if (GetTableStyle(m) != null
                            && StringContains(((OpenXmlComparableSimpleReference<string>)GetStringValue(GetTableStyle(m))).Value.ToString(), strNew1))
                        {
                            c = true;
                        }
                    }
                }
            }
            catch
            {
            }
            if (c)
            {
                // On success the rule's own score is returned and no error is written.
                return fltScor;
            }
            // Reached for a missing table, missing properties or style, a style mismatch, or any
            // exception caught above.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
