/*
 * Scores one rule that checks the size of a picture in one section's header. It returns the field
 * fltScor when some drawing extent matches the expected height or width within 0.01 cm, and 0
 * otherwise. After getruler runs, the method reads the fields strNew1, strNew2, strNew3 and
 * strOld. It gets the section list, reads from the settings part whether odd and even headers are
 * kept apart, and asks GetAppointedTypeHeaderReferenceInAppointedSection for each requested header
 * type. It then walks the header's paragraphs, runs, drawings and extents, and sets one shared
 * flag on any match. Every path that returns 0, the exception path included, first calls
 * WriteError with strBackError and strError.
 */
#define OPTIMIZEH
using System;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Text;
using DocumentFormat;
using wd = DocumentFormat.OpenXml.Wordprocessing;
using ap = DocumentFormat.OpenXml.ExtendedProperties;
using vt = DocumentFormat.OpenXml.VariantTypes;
using m = DocumentFormat.OpenXml.Math;
using wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using op = DocumentFormat.OpenXml.Packaging.OpenXmlPackage;
using pkg = DocumentFormat.OpenXml.Packaging;
using x = System.Xml;
using w10 = DocumentFormat.OpenXml.Office.Word;

namespace GalneRa
{
    #region 类：ClassWordXML
    partial class ClassWordXML
    {
        #region Yemian_HeaderPictureHeightWidth //判断指定节页眉中图片的高度或宽度

        /// <summary>
        /// Returns a float score for rule r checked against the open document wd: fltScor on a
        /// match, 0 on a null rule, on an exception, or when no header picture matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_HeaderPictureHeightWidth(pkg.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Set to true by any matching extent and never reset, so one match anywhere among all
            // header types, paragraphs and drawings is enough for the full score.
            bool c = false;

            // A null rule is reported and scored 0 before getruler is reached.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Called only after r is known to be non-null, and before any of the fields read
            // below.
            getruler(r);

            // Anything thrown inside this block ends in the catch below, which scores 0. This
            // includes a strNew3 or strNew2 that int.Parse or double.Parse cannot read.
            try
            {
                #region 取得节section属性

                List<wd.SectionProperties> ls_Sections = GetSectionPropertiesCollectionInDoc(wd);
                // The section count must be at least the number in strNew3. For example, with 3
                // sections, an index of 3 passes and 4 skips all checks, which leaves c false and
                // the result 0.
                if (ls_Sections.Count >= int.Parse(strNew3.ToString()))//strNew3 sectionIndex
                {

                    // A missing main part, settings part or Settings element skips every check
                    // below, so the rule scores 0 through the !c branch, not the catch.
                    pkg.MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart != null)
                    {
                        pkg.DocumentSettingsPart setting = mainPart.DocumentSettingsPart;
                        if (setting != null)
                        {
                            wd.Settings Settings = setting.Settings;
                            if (Settings != null)
                            {
                                // Stays false when the settings hold no EvenAndOddHeaders element.
                                // It is passed on so the lookup helper can pick the header for the
                                // requested type.
                                bool IsEvenAndOddHeaders = false;
                                var eles_EvenAndOdd = Settings.Elements<wd.EvenAndOddHeaders>();
                                // An EvenAndOddHeaders element with no val counts as on, the same
                                // as val true; with several elements, one that is on is enough.
                                if (eles_EvenAndOdd != null && eles_EvenAndOdd.Count() > 0)
                                {
                                    //是否区分奇偶页页眉页脚（true区分，false不区分）
                                    IsEvenAndOddHeaders = eles_EvenAndOdd.Any(e => e.Val == null || e.Val.Value);
                                }

                                // strOld holds one or more header types separated by '|'. A value
                                // with one '|' gives two types, each looked up and searched in
                                // turn, and a match in either sets c.
                                string[] gp_HeaderRelationType = strOld.ToString().Split('|');
                                foreach (var stype in gp_HeaderRelationType)
                                {
                                    //取得指定奇偶页或首页的指定节section的页眉
                                    wd.HeaderReference hrf = GetAppointedTypeHeaderReferenceInAppointedSection(ls_Sections, int.Parse(strNew3.ToString()), stype, IsEvenAndOddHeaders);

                                    // A type with no reference in that section, or a reference
                                    // without an Id, is skipped and the next type is tried.
                                    if (hrf != null && hrf.Id != null)
                                    {
                                        wd.Header tl = null;

                                        //是否为空页眉
                                        if (!hrf.Id.Value.Equals("NONE"))
                                        {
                                            //取得页眉part
                                            string r_id = hrf.Id.Value;
                                            // The relationship id is resolved against the main
                                            // document part, and the Header root element of that
                                            // part is searched.
                                            tl = (mainPart.GetPartById(r_id) as pkg.HeaderPart).Header;
                                        }
                                        else//没有页眉part
                                        {
                                            tl = new wd.Header();//new是变量空，default是null
                                        }

                                        if (tl != null)
                                        {
                                            #region 通过页眉part获取其包含的段落paragraph

                                            // Only paragraphs that are direct children of the
                                            // header are visited, and only their direct run
                                            // children below.
                                            var df = tl.Elements<wd.Paragraph>();
                                            if (df != null && df.Count() > 0)
                                            {
                                                foreach (var a in df)
                                                {
                                                    var rs = a.Elements<wd.Run>();
                                                    if (rs != null && rs.Count() > 0)
                                                    {
                                                        foreach (var r_w in rs)
                                                        {
                                                            // A run holding AlternateContent is searched only
                                                            // through that branch. The continue at its end skips
                                                            // the plain Drawing check for the same run.
                                                            var w_a = r_w.Elements<DocumentFormat.OpenXml.AlternateContent>();
                                                            if (w_a != null && w_a.Count() > 0)
                                                            {
                                                                // Only the first AlternateContent in the run and the
                                                                // first Choice inside it are searched. The Fallback
                                                                // content is not read.
                                                                var r_e_ac = w_a.FirstOrDefault();
                                                                if (r_e_ac != null)
                                                                {
                                                                    var w_ac = r_e_ac.Elements<DocumentFormat.OpenXml.AlternateContentChoice>();
                                                                    if (w_ac != null && w_ac.Count() > 0)
                                                                    {
                                                                        var r_w_ac = w_ac.FirstOrDefault();
                                                                        if (r_w_ac != null)
                                                                        {
                                                                            var o_w_d = r_w_ac.Elements<wd.Drawing>();
                                                                            if (o_w_d != null && o_w_d.Count() > 0)
                                                                            {
                                                                                foreach (var d in o_w_d)
                                                                                {
                                                                                    // In the Choice branch only anchored (floating)
                                                                                    // drawings are checked. Inline drawings there are
                                                                                    // not read.
                                                                                    var wpd_anchor = d.Elements<wp.Anchor>();
                                                                                    if (wpd_anchor != null && wpd_anchor.Count() > 0)
                                                                                    {
                                                                                        foreach (var wpd_anchor1 in wpd_anchor)
                                                                                        {
                                                                                            var wpd_extent = wpd_anchor1.Elements<wp.Extent>();
                                                                                            if (wpd_extent != null && wpd_extent.Count() > 0)
                                                                                            {
                                                                                                foreach (var wpd_extent1 in wpd_extent)
                                                                                                {
                                                                                                    // When strNew1 equals literal 5408, the height (Cy)
                                                                                                    // is compared; any other value compares the width
                                                                                                    // (Cx). The same test repeats in each of the three
                                                                                                    // drawing paths below.
                                                                                                    if (Convert.ToString(strNew1) == StringResources.Literals.GetString(5408))
                                                                                                    {
                                                                                                        // Literal 40338 is stripped from strNew2 before
                                                                                                        // parsing. The result is stored back in the field,
                                                                                                        // so later extents and later calls see the value
                                                                                                        // already stripped.
                                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                                        // Extent sizes are in EMUs, 360000 to the
                                                                                                        // centimetre. For example, Cy = 1080000 gives 3.0
                                                                                                        // cm.
                                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cy.Value) / 360000;
                                                                                                        // The tolerance is inclusive 0.01 cm. With an
                                                                                                        // expected value of "3", extents of 3.0 or 3.005 cm
                                                                                                        // match, but 3.02 cm does not.
                                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                                        {
                                                                                                            c = true;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cx.Value) / 360000;
                                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                                        {
                                                                                                            c = true;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // Skips the plain Drawing search for this run
                                                                // whether or not the AlternateContent branch found a
                                                                // match.
                                                                continue;
                                                            }

                                                            // Drawings placed directly in the run are searched
                                                            // here, first as anchored pictures, then as inline
                                                            // ones.
                                                            var o_d = r_w.Elements<wd.Drawing>();
                                                            if (o_d != null && o_d.Count() > 0)
                                                            {
                                                                foreach (var d_o in o_d)
                                                                {
                                                                    var wpd_anchor = d_o.Elements<wp.Anchor>();
                                                                    if (wpd_anchor != null && wpd_anchor.Count() > 0)
                                                                    {
                                                                        foreach (var wpd_anchor1 in wpd_anchor)
                                                                        {
                                                                            var wpd_extent = wpd_anchor1.Elements<wp.Extent>();
                                                                            if (wpd_extent != null && wpd_extent.Count() > 0)
                                                                            {
                                                                                foreach (var wpd_extent1 in wpd_extent)
                                                                                {
                                                                                    // Height or width is picked by strNew1 the same way
                                                                                    // as in the AlternateContent branch.
                                                                                    if (Convert.ToString(strNew1) == StringResources.Literals.GetString(5408))
                                                                                    {
                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                        // Converts the anchored extent's height from EMUs to
                                                                                        // centimetres before the 0.01 comparison.
                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cy.Value) / 360000;
                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                        {
                                                                                            c = true;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                        // Converts the anchored extent's width from EMUs to
                                                                                        // centimetres.
                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cx.Value) / 360000;
                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                        {
                                                                                            c = true;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // A drawing that holds an Anchor never reaches the
                                                                        // Inline check below. Each drawing is therefore
                                                                        // measured as one kind only.
                                                                        continue;
                                                                    }

                                                                    // Inline drawings are reached only when the drawing
                                                                    // has no Anchor child.
                                                                    var wpd_inline = d_o.Elements<wp.Inline>();
                                                                    if (wpd_inline != null && wpd_inline.Count() > 0)
                                                                    {
                                                                        foreach (var wpd_inline1 in wpd_inline)
                                                                        {
                                                                            var wpd_extent = wpd_inline1.Elements<wp.Extent>();
                                                                            if (wpd_extent != null && wpd_extent.Count() > 0)
                                                                            {
                                                                                foreach (var wpd_extent1 in wpd_extent)
                                                                                {
                                                                                    if (Convert.ToString(strNew1) == StringResources.Literals.GetString(5408))
                                                                                    {
                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                        // Converts the inline extent's height from EMUs to
                                                                                        // centimetres.
                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cy.Value) / 360000;
                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                        {
                                                                                            c = true;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (strNew2.ToString().Contains(StringResources.Literals.GetString(40338)))
                                                                                            strNew2 = strNew2.ToString().Replace(StringResources.Literals.GetString(40338), "");
                                                                                        // Converts the inline extent's width from EMUs to
                                                                                        // centimetres. A match here sets the same shared
                                                                                        // flag as the other paths.
                                                                                        double wpd_extent1_val = Convert.ToDouble(wpd_extent1.Cx.Value) / 360000;
                                                                                        if (Math.Abs(wpd_extent1_val - double.Parse(strNew2.ToString())) <= 0.01)
                                                                                        {
                                                                                            c = true;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }//foreach (var a in df)
                                            }//if (df != null && df.Count() > 0)
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // Any exception in the search is reported and scored 0, even if c was already set
                // before the throw.
                WriteError(strBackError, strError);
                return 0;
            }

            //没找到符合条件的页眉图片，则返回0
            if (!c)
            {
                // Reached when the search finished without error but no extent matched, including
                // when no section, settings or header reference was found.
                WriteError(strBackError, strError);
                return 0;
            }

            // fltScor is a class field; its value comes from elsewhere, since this method never
            // assigns it.
            return fltScor;
        }
        #endregion
    }
    #endregion
}
