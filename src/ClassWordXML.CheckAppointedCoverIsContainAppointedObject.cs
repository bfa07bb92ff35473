/*
 * Scores two checks on an open word-processing package against the expected values of a
 * Word_ScorePoint. Each check returns fltScor when it is met, and otherwise calls WriteError and
 * returns zero. Both methods call getruler(r) first and only then read shared instance fields such
 * as strNew1, strNew2, strNew3, strOld and the split arrays. The first method counts expected
 * strings in the markup of the body's first content control. The second finds a section's footer
 * through its reference id and matches its text, using RemoveFooterMarks to strip fixed strings
 * before the containment tests.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor only when every value item is found in the control. A null point
        /// returns zero without recording an error, while every other miss or exception calls
        /// WriteError first.
        /// </summary>
        public float CheckAppointedCoverIsContainAppointedObject(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool bFind = false;

            try
            {
                if (r == null)
                    return 0;

                // Runs before any of the fields below is read, because the splits and all the
                // comparisons depend on them.
                this.getruler(r);

                // Entries are pipe separated, so "A|B" gives two items that are searched for
                // separately.
                if (strNew2 != null)
                    strArrayValue = strNew2.Split('|');

                MainDocumentPart mainPart = wd.MainDocumentPart;
                if (null != mainPart)
                {
                    Document document = mainPart.Document;
                    if (null != document)
                    {
                        Body body = document.Body;
                        if (null != body)
                        {
                            HashSet<int> valueHits = new HashSet<int>();
                            IEnumerable<SdtBlock> sdtBlockf = body.Elements<SdtBlock>();
                            // Only the first block-level content control directly under the body
                            // is examined, because Elements does not return controls nested inside
                            // paragraphs or tables.
                            if (sdtBlockf != null && sdtBlockf.Count() > 0)
                            {

                                SdtBlock first = sdtBlockf.FirstOrDefault();

                                IEnumerable<Table> tables = first.SdtContentBlock.Elements<Table>();
                                if (tables != null && tables.Count() > 0)
                                {
                                    foreach (Table table in tables)
                                    {
                                        if (strNew2 == null || strNew2 == "")
                                            continue;

                                        string[] ValueArr = (string[])strArrayValue;
                                        for (int i = 0; i < ValueArr.Length; i++)
                                        {
                                            string item2 = ValueArr[i];
                                            // A value item counts once in valueHits, however many
                                            // tables hold it. The search runs over raw markup, so
                                            // text split across runs may not match, while tag or
                                            // attribute text can.
                                            if (table.InnerXml.Contains(item2))
                                            {
                                                valueHits.Add(i);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When there are no direct tables, only the value items are
                                    // searched, over the markup of the whole control.
                                    string[] ValueArr = (string[])strArrayValue;
                                    for (int i = 0; i < ValueArr.Length; i++)
                                    {
                                        string item = ValueArr[i];
                                        if (first.InnerXml.Contains(item))
                                        {
                                            valueHits.Add(i);
                                        }
                                    }
                                }

                                // Example: with strNew1 empty and strNew2 "x|y" in a single table
                                // that holds both, two distinct value items are found, which equals
                                // the two value items, so the point is met.
                                if (valueHits.Count == ((IEnumerable<string>)strArrayValue).Count())
                                {
                                    bFind = true;
                                }

                            }

                        }

                    }

                }

            }
            catch
            {
                // Any exception scores zero and records the same error as a miss.
                this.WriteError(strBackError, strError);
                return 0;
            }

            if (bFind)
                return fltScor;

            this.WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Removes each listed resource string in array order. Because the replacements run one
        /// after another, removing one string can join characters that a later entry then matches.
        /// </summary>
        private static string RemoveFooterMarks(string text)
        {
            int[] codes = { 630, 8796, 8884, 44486, 8830, 8836, 4084, 20486, 20492, 3596, 3590 };
            foreach (int code in codes)
                text = text.Replace(StringResources.Texts.e8Z2cyNK3(code), "");
            return text;
        }
    }
}
