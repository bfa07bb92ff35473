/*
 * Two graders for a word-processing exam task each take the open document and a score point. Each
 * returns either the task score fltScor or 0, and a 0 usually comes with a call to WriteError.
 * Both first call getruler(r), and only then read the shared fields that drive the check: strNew1,
 * strNew2, strOld, strStar, strEnd, strBackError, strError and fltScor. Yemian_YMYanSe reads the
 * body's DocumentBackground and, depending on strNew2, compares its VML fill or its colour
 * attribute to strNew1, after mapping a listed name to a stored value. Wenben_GStihuan walks a
 * range of numbered non-empty paragraphs and requires every run containing strOld to carry one
 * emphasis mark value. Any exception inside either check becomes a 0 score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Packaging;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using VT = DocumentFormat.OpenXml.VariantTypes;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using A14 = DocumentFormat.OpenXml.Office2010.Drawing;
using A = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 页面颜色
        /// </summary>
        private float Yemian_YMYanSe(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing score point counts as a failed check and is recorded through WriteError,
            // unlike in Wenben_GStihuan, which returns 0 without recording anything.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // getruler must run before the try block, since every branch below reads fields such
            // as strNew1 and strNew2.
            getruler(r);
            try
            {
                // Each step tolerates a missing part, so a document without a main part, document
                // or background reaches the error path below instead of throwing.
                DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = wd.MainDocumentPart;
                Document documents = mainPart != null ? mainPart.Document : null;
                DocumentBackground back = documents != null ? documents.DocumentBackground : null;
                if (back == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // strNew2 selects the comparison mode: this branch and the next inspect the VML
                // fill, and any other value falls through to the colour attribute test.
                if (strNew2 == StringResources.Texts.e8Z2cyNK3(4120))
                {
                    DocumentFormat.OpenXml.Vml.Background vmlBack = back.Background;
                    // Only this mode also demands a Fill title, so a fill with no title fails here
                    // even if its content would match.
                    if (vmlBack == null || vmlBack.Fill == null || vmlBack.Fill.Title == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    // An exact, case-sensitive match of the fill's text is tried first, and the
                    // looser test below only runs if it fails.
                    if (vmlBack.Fill.InnerText == strNew1)
                    {
                        return fltScor;
                    }

                    // The key-630 string is removed from the background's XML, which is then
                    // lowercased and searched for strNew1 lowercased, so a match anywhere in the
                    // markup passes, not only in the fill.
                    if (vmlBack.InnerXml.Replace(StringResources.Texts.e8Z2cyNK3(630), "").ToLower().Contains(strNew1.ToString().ToLower()))
                    {
                        return fltScor;
                    }

                    WriteError(strBackError, strError);
                    return 0;
                }

                if (strNew2 == StringResources.Texts.e8Z2cyNK3(4112))
                {
                    // strFillNames and strFillValues are parallel arrays of 24 entries each, so
                    // the name at index i maps to the value at the same index.
                    string[] strFillNames = {
                        StringResources.Texts.e8Z2cyNK3(44730),
                        StringResources.Texts.e8Z2cyNK3(44742),
                        StringResources.Texts.e8Z2cyNK3(44754),
                        StringResources.Texts.e8Z2cyNK3(44766),
                        StringResources.Texts.e8Z2cyNK3(44778),
                        StringResources.Texts.e8Z2cyNK3(44790),
                        StringResources.Texts.e8Z2cyNK3(44802),
                        StringResources.Texts.e8Z2cyNK3(44814),
                        StringResources.Texts.e8Z2cyNK3(44826),
                        StringResources.Texts.e8Z2cyNK3(44838),
                        StringResources.Texts.e8Z2cyNK3(44850),
                        StringResources.Texts.e8Z2cyNK3(44862),
                        StringResources.Texts.e8Z2cyNK3(44874),
                        StringResources.Texts.e8Z2cyNK3(4524),
                        StringResources.Texts.e8Z2cyNK3(44886),
                        StringResources.Texts.e8Z2cyNK3(44894),
                        StringResources.Texts.e8Z2cyNK3(44906),
                        StringResources.Texts.e8Z2cyNK3(44922),
                        StringResources.Texts.e8Z2cyNK3(44934),
                        StringResources.Texts.e8Z2cyNK3(44950),
                        StringResources.Texts.e8Z2cyNK3(44960),
                        StringResources.Texts.e8Z2cyNK3(44968),
                        StringResources.Texts.e8Z2cyNK3(44980),
                        StringResources.Texts.e8Z2cyNK3(4356)};

                    string[] strFillValues = {
                        StringResources.Texts.e8Z2cyNK3(44992),
                        StringResources.Texts.e8Z2cyNK3(45040),
                        StringResources.Texts.e8Z2cyNK3(45086),
                        StringResources.Texts.e8Z2cyNK3(45130),
                        StringResources.Texts.e8Z2cyNK3(45172),
                        StringResources.Texts.e8Z2cyNK3(45212),
                        StringResources.Texts.e8Z2cyNK3(45250),
                        StringResources.Texts.e8Z2cyNK3(45286),
                        StringResources.Texts.e8Z2cyNK3(45330),
                        StringResources.Texts.e8Z2cyNK3(45364),
                        StringResources.Texts.e8Z2cyNK3(45394),
                        StringResources.Texts.e8Z2cyNK3(45428),
                        StringResources.Texts.e8Z2cyNK3(45468),
                        StringResources.Texts.e8Z2cyNK3(45500),
                        StringResources.Texts.e8Z2cyNK3(45530),
                        StringResources.Texts.e8Z2cyNK3(45572),
                        StringResources.Texts.e8Z2cyNK3(45612),
                        StringResources.Texts.e8Z2cyNK3(45656),
                        StringResources.Texts.e8Z2cyNK3(45676),
                        StringResources.Texts.e8Z2cyNK3(45714),
                        StringResources.Texts.e8Z2cyNK3(45750),
                        StringResources.Texts.e8Z2cyNK3(45788),
                        StringResources.Texts.e8Z2cyNK3(45830),
                        StringResources.Texts.e8Z2cyNK3(45868)};

                    // The loop has no break and overwrites the field strNew1 itself, so the mapped
                    // value stays in that field after the method returns, while a name not in the
                    // list leaves strNew1 as given.
                    for (int i = 0; i < strFillNames.Length; i++)
                    {
                        if (strNew1.ToString().Trim() == strFillNames[i])
                        {
                            strNew1 = strFillValues[i];
                        }
                    }

                    DocumentFormat.OpenXml.Vml.Background vmlBack = back.Background;
                    if (vmlBack == null || vmlBack.Fill == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    // Unlike the first mode, this comparison lowercases both sides.
                    if (vmlBack.Fill.InnerText.ToLower() == strNew1.ToString().ToLower())
                    {
                        return fltScor;
                    }

                    // Here the XML is lowercased before the key-630 string is removed, the reverse
                    // of the order used in the first mode.
                    if (vmlBack.InnerXml.ToLower().Replace(StringResources.Texts.e8Z2cyNK3(630), "").Contains(strNew1.ToString().ToLower()))
                    {
                        return fltScor;
                    }

                    WriteError(strBackError, strError);
                    return 0;
                }

                // strNames and strColors are parallel arrays of 14 entries; indices 9 and 11 both
                // map to the key-33286 entry and indices 10 and 12 both map to key 46256, so two
                // names share each of those values.
                string[] strNames = {
                    StringResources.Texts.e8Z2cyNK3(33902),
                    StringResources.Texts.e8Z2cyNK3(4152),
                    StringResources.Texts.e8Z2cyNK3(34076),
                    StringResources.Texts.e8Z2cyNK3(34090),
                    StringResources.Texts.e8Z2cyNK3(34110),
                    StringResources.Texts.e8Z2cyNK3(34130),
                    StringResources.Texts.e8Z2cyNK3(33438),
                    StringResources.Texts.e8Z2cyNK3(4176),
                    StringResources.Texts.e8Z2cyNK3(33430),
                    StringResources.Texts.e8Z2cyNK3(45910),
                    StringResources.Texts.e8Z2cyNK3(45946),
                    StringResources.Texts.e8Z2cyNK3(33818),
                    StringResources.Texts.e8Z2cyNK3(45984),
                    StringResources.Texts.e8Z2cyNK3(46016)};

                string[] strColors = {
                    StringResources.Texts.e8Z2cyNK3(46028),
                    StringResources.Texts.e8Z2cyNK3(46044),
                    StringResources.Texts.e8Z2cyNK3(46054),
                    StringResources.Texts.e8Z2cyNK3(46100),
                    StringResources.Texts.e8Z2cyNK3(46144),
                    StringResources.Texts.e8Z2cyNK3(46194),
                    StringResources.Texts.e8Z2cyNK3(28640),
                    StringResources.Texts.e8Z2cyNK3(46242),
                    StringResources.Texts.e8Z2cyNK3(32994),
                    StringResources.Texts.e8Z2cyNK3(33286),
                    StringResources.Texts.e8Z2cyNK3(46256),
                    StringResources.Texts.e8Z2cyNK3(33286),
                    StringResources.Texts.e8Z2cyNK3(46256),
                    StringResources.Texts.e8Z2cyNK3(29172)};

                // Matching trims both sides and stops at the first hit, and the result replaces
                // strNew1 in the field as in the fill mode.
                for (int i = 0; i < strNames.Length; i++)
                {
                    if (strNames[i].Trim() == strNew1.ToString().Trim())
                    {
                        strNew1 = strColors[i].ToString();
                        break;
                    }
                }

                // A missing Color attribute makes this line throw, which the catch turns into the
                // usual error and 0; otherwise the comparison is exact and case-sensitive against
                // the colour string as stored.
                if (back.Color.Value.ToString() != strNew1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                // Any failure while reading the document becomes a failed check rather than
                // propagating to the caller.
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// Checks emphasis marks on text strOld inside the paragraph range strStar to strEnd, where
        /// paragraphs are numbered from 1 over non-empty ones only.
        /// </summary>
        private float Wenben_GStihuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point scores 0 without calling WriteError.
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            bool matched = false;
                try
                {
                        // Both bounds are parsed from the fields after trimming, and a non-numeric
                        // value throws into the catch, giving an error and 0.
                        int strNo = int.Parse(strStar.ToString().Trim());
                        int endNo = int.Parse(strEnd.ToString().Trim());
                        // Descendants collects paragraphs at every depth of the body, so
                        // paragraphs nested in tables are numbered too, in document order.
                        Paragraph[] pAll = wd.MainDocumentPart.Document.GetFirstChild<Body>().Descendants<Paragraph>().ToArray<Paragraph>();
                        int j = 0;
                        // An end of 0 means up to the last paragraph; pAll.Count() includes empty
                        // paragraphs, so it is never below the highest number j can reach.
                        if (endNo == 0)
                        {
                            endNo = pAll.Count();
                        }
                        foreach (var r1 in pAll)
                        {
                            if (r1.InnerText != null && r1.InnerText != "")
                            {
                                // For example, with paragraph texts a, empty, b, c and strStar 2,
                                // strEnd 0, j numbers them 1, skipped, 2, 3 and endNo becomes 4,
                                // so b and c are checked.
                                j = j + 1;

                                if (j >= strNo && j <= endNo)
                                {
                                    DocumentFormat.OpenXml.Wordprocessing.Run vRueee = new DocumentFormat.OpenXml.Wordprocessing.Run();

                                    List<OpenXmlElement> vList = new List<OpenXmlElement>();
                                    GetAppointedSlidePartElementListpicsize(r1, ref vList, new DocumentFormat.OpenXml.Wordprocessing.Run());
                                    // A paragraph in range with no runs is skipped, and later
                                    // paragraphs are still examined.
                                    if (vList.Count < 1)
                                    {
                                        continue;
                                    }

                                    foreach (DocumentFormat.OpenXml.OpenXmlElement element in vList)
                                    {
                                        vRueee = element as DocumentFormat.OpenXml.Wordprocessing.Run;

                                        // Only runs whose own text contains strOld are tested, so
                                        // text split across several runs matches none of them and
                                        // goes unchecked.
                                        if (!vRueee.InnerText.Contains(strOld.ToString()))
                                        {
                                            continue;
                                        }

                                        // A matching run without RunProperties, Emphasis or its
                                        // value throws, which the catch records as an error and 0.
                                        EmphasisMarkValues vsz = vRueee.RunProperties.Emphasis.Val.Value;

                                        // The enum's name must equal the key-31398 string exactly,
                                        // and the first matching run with any other mark fails the
                                        // task.
                                        if (vsz.ToString() != StringResources.Texts.e8Z2cyNK3(31398))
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
                    WriteError(strBackError, strError);
                    return 0f;
                }

            // Reached when every run containing strOld passed; the task scores only when at least
            // one such run was found.
            if (matched) return fltScor;
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
