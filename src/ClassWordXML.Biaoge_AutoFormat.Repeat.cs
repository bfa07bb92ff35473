/*
 * Checks one scoring rule against a Word document and awards its points when a table matches. It
 * turns the code in strNew1 into an XML fragment, finds a table by the number in strStar, and
 * tests whether that table's XML text contains the fragment. On a match it returns the field
 * fltScor; on no match, a missing table, a null rule or any exception, it calls WriteError with
 * strBackError and strError and returns 0. The fields are shared with the other parts of the
 * partial ClassWordXML, so getruler must run before they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.Xml.Linq;
using System.Windows.Forms;

using GalneRa;
using System.Runtime.CompilerServices;
using System.Collections;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method, so it always keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_AutoFormat(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless the containment test succeeds, and it alone decides between the
            // score and the error path after the try block.
            bool bl = false;
            W.Table tb = null;
            // A null rule is reported and scores 0 before getruler or any field is touched.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Runs with the rule before strNew1, strStar or fltScor is read below.
            getruler(r);
            try
            {
                // An empty strNew1 skips the lookup and is compared as given.
                if (StringNotEquals(strNew1, ""))
                {
                    // Each code here pairs with the fragment at the same index in p, so adding or
                    // removing a code means changing p at the same position.
                    string[] s = { "default", "dva23", "dva35", "dva39", "dva47", "dva54", "dva55", "dva56", "dva57", "evb29", "b3b24", "b3b8c", "b3b8d", "b3h1c", "b3c24", "b3c8c", "b3c8d", "b3i1c", "b3d24", "b3d8c", "b3e24", "b3e8c", "b3k1c", "b3u24", "b3u8c", "b3j1c", "bj024", "bj08c", "bj08cmid", "bj08d", "bj124", "bj18c", "bj18cmid", "bj18d", "bj22b", "bj28h", "bj20b", "bj80h", "bj266", "bj258", "bj256", "bk1c3", "bk1c8c", "bk1c8cmid", "bk1c8d", "bk143", "bk18c", "bk18cmid", "bk18cmid2", "bk18d", "bk1p3", "bk1h1c", "bk1p8c", "bk1p8d", "bk1h8c", "bk1h8d" };
                    string[] p = { "", " w:sz=\"2\"", " w:sz=\"4\"", " w:sz=\"8\"", " w:sz=\"12\"", " w:sz=\"18\"", " w:sz=\"20\"", " w:sz=\"24\"", " w:sz=\"28\"", "<w:jc w:val=\"center\"/>", "<w:left w:val=\"none\"/>", "<w:right w:val=\"none\"/>", "<w:left w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/>", "<w:left w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"none\"/><w:insideV w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/><w:right w:val=\"none\"/><w:insideV w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/><w:insideH w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:insideV w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/><w:right w:val=\"none\"/><w:insideV w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/><w:insideH w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:insideV w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/><w:right w:val=\"none\"/><w:insideV w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/><w:insideH w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:right w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/><w:insideV w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/><w:right w:val=\"none\"/><w:insideV w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:top w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"none\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"8\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"dotted\" w:sz=\"4\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"none\"/><w:bottom w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/>", "<w:left w:val=\"none\"/><w:right w:val=\"single\" w:sz=\"12\" w:color=\"auto\"/><w:insideH w:val=\"none\"/>" };
                    // The loop is bounded by s.Length, and the first code that matches wins
                    // because of the break.
                    for (int i = 0; i < s.Length; i++)
                    {
                        // Only the trimmed value is compared, so " dva23 " matches s[1] and
                        // strNew1 becomes p[1], which is " w:sz=\"2\"". If no code matches,
                        // strNew1 keeps its original, untrimmed text and is later searched for
                        // literally.
                        if (StringEquals(s[i], TrimString(strNew1)))
                        {
                            // This overwrites the field itself, so later reads of strNew1 in this
                            // class see the fragment instead of the code.
                            strNew1 = p[i];
                            break;
                        }
                    }
                }

                // The table is chosen by the number parsed from strStar; if none is found, tb
                // stays null and the method ends on the error path.
                tb = (W.Table)GetTableInDocument(wd, ParseInt(strStar));
                if (tb != null)
                {
                    IEnumerable<W.TableProperties> f = tb.Elements<W.TableProperties>();
                    // The comparison runs only when the table has at least one TableProperties
                    // child, so a table without one fails even if its XML holds the fragment.
                    if (f != null && f.Count() >= 1)
                    {
                        f.FirstOrDefault();
                        // This is a plain substring test on the whole XML text of the table, not
                        // only its properties, so a fragment that appears inside any cell also
                        // counts, while a difference in attribute order or spacing makes it fail.
                        // Both sides go through the same ReplaceText and ToLowerText calls, so the
                        // style text is stripped from each in the same way before comparing.
                        if (ContainsText(ToLowerText(ReplaceText(GetElementXml(tb).ToString(), "Style=\"color:Red;\"", "")), ToLowerText(ReplaceText(strNew1, "Style=\"color:Red;\"", ""))))
                        {
                            bl = true;
                        }
                    }
                }
            }
            catch 
            {
            }
            // Any exception thrown above was swallowed by the empty catch, which leaves bl false
            // and leads to the error branch.
            if (bl != false)
            {
                // The rule earns either its full fltScor or nothing.
                return fltScor;
            }
            else
            {

                // The error is written only on the non-matching path; a matching table returns
                // before this point.
                WriteError((string)strBackError, (string)strError);
            }

            // This is reached only after WriteError, so a failed check always logs once and scores
            // 0.
            return 0;
        }
    }
}
