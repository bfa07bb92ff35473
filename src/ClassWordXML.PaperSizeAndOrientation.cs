/*
 * Scores Word documents against two page-setup rules, each taking a WordprocessingDocument and a
 * Word_ScorePoint. Each check calls getruler before it reads the fields strStar, strNew1, strNew2,
 * strOld and fltScor. It then picks a SectionProperties element and inspects its PageSize. On a
 * match the method returns fltScor. Otherwise it passes strBackError and strError to WriteError
 * and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.SqlServer.Server;
using Microsoft.Win32;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using D = DocumentFormat.OpenXml.Drawing;
namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 页面执行标准

        /// <summary>
        /// Checks the page size. The target widths come from strNew1 and the target heights from
        /// strNew2, each split on '|'. strOld selects the comparison mode: 0 means equal within 0.1
        /// and 1 means strictly greater. The method succeeds as soon as any one entry satisfies the
        /// mode.
        /// </summary>
        private float Yemian_Zhixingk(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool temsy = false;
            // A null rule cannot be evaluated, so it is logged and scored 0 before getruler runs.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            try
            {


                DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectPr = null;

                // A non-empty strStar is a 1-based index in document order, so "2" selects the
                // second SectionProperties. An index past the end throws, and the empty catch
                // turns that into a score of 0.
                if (strStar != "")//指定页
                {
                    sectPr = wd.MainDocumentPart.Document.Body.Descendants<SectionProperties>().ElementAt(Convert.ToInt32(strStar) - 1);
                }
                else//任意页
                {
                    // With no index given, the last SectionProperties in document order is
                    // checked, or null if there is none.
                    sectPr = wd.MainDocumentPart.Document.Body.Descendants<SectionProperties>().LastOrDefault();
                }

                if (sectPr != null)
                {
                    var pgSzCollection = sectPr.Elements<PageSize>();
                    PageSize pgSz = null;

                    if (pgSzCollection != null)
                    {
                        pgSz = pgSzCollection.FirstOrDefault();
                    }

                    if (pgSz != null && pgSz.Width != null)
                    {
                        double width = 0, height = 0;
                        // PageSize stores twips, and dividing by 567 converts to centimetres
                        // rounded to 2 places. For example, a width of 11906 gives 20.998, which
                        // rounds to 21.
                        width = Math.Round((pgSz.Width.Value / 567.00), 2);
                        height = Math.Round((pgSz.Height.Value / 567.00), 2);

                        // Every target entry has this unit text stripped before it is parsed as a
                        // double.
                        string unit = StringResources.Literals.GetString(40338);
                        string format = StringResources.Literals.GetString(11876);

                        string[] strNew = strNew1.ToString().Split(new char[] { '|' });
                        string[] strOlds = strNew2.ToString().Split(new char[] { '|' });

                        int fangshi = Convert.ToInt32(strOld);
                        if (fangshi == 0)//尺寸相等
                        {
                            // When only widths are supplied, the height is ignored. A target of
                            // "21"+unit matches a 21.0 cm page because the difference 0 is within
                            // 0.1.
                            if (strNew1 != null && string.IsNullOrEmpty(strNew2))
                            {
                                for (int i = 0; i < strNew.Length; i++)
                                {
                                    if (Math.Abs(width - Convert.ToDouble(strNew[i].Replace(unit, ""))) <= 0.1)
                                    {
                                        temsy = true;
                                        break;
                                    }
                                }
                            }
                            else if (strNew1 != null)
                            {
                                // With both lists supplied, widths and heights are paired by
                                // index, and an entry matches only when both dimensions are within
                                // 0.1. If strOlds is shorter than strNew, the lookup throws and
                                // the catch yields 0.
                                for (int i = 0; i < strNew.Length; i++)
                                {
                                    double cha = Math.Abs(width - Convert.ToDouble(strNew[i].Replace(unit, "")));
                                    // The difference is formatted with the resource format and
                                    // parsed back, so the 0.1 tolerance applies to the rounded
                                    // difference rather than the raw one.
                                    if (Convert.ToDouble(cha.ToString(format)) <= 0.1)
                                    {
                                        cha = Math.Abs(height - Convert.ToDouble(strOlds[i].Replace(unit, "")));
                                        if (Convert.ToDouble(cha.ToString(format)) <= 0.1)
                                        {
                                            temsy = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In this branch only heights are compared, each within 0.1.
                                for (int i = 0; i < strOlds.Length; i++)
                                {
                                    if (Math.Abs(height - Convert.ToDouble(strOlds[i].Replace(unit, ""))) <= 0.1)
                                    {
                                        temsy = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (fangshi == 1)//尺寸大于
                        {
                            if (strNew1 != null && string.IsNullOrEmpty(strNew2))
                            {
                                for (int i = 0; i < strNew.Length; i++)
                                {
                                    // This comparison is strict, so a width equal to the target
                                    // does not pass. A 21.0 cm page passes against "20"+unit but
                                    // fails against "21"+unit.
                                    if (width > Convert.ToDouble(strNew[i].Replace(unit, "")))
                                    {
                                        temsy = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Heights are used here whenever strNew2 is non-empty, and any
                                // width targets are then disregarded.
                                for (int i = 0; i < strOlds.Length; i++)
                                {
                                    if (height > Convert.ToDouble(strOlds[i].Replace(unit, "")))
                                    {
                                        temsy = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            // Exceptions are swallowed above, so a parse failure or missing section ends up here
            // with temsy false.
            if (temsy)
            {
                return fltScor;
            };

            WriteError(strBackError, strError);

            return 0;
        }


        #endregion

        #region 页面方向

        /// <summary>
        /// Checks page orientation. strNew1 must be one of two resource-defined options. Each
        /// option accepts two resource strings as the string form of the PageSize Orient value.
        /// </summary>
        private float Yemian_Zhixinfx(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool temsy = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            // sorce is never changed, so the early return for an invalid option yields 0.
            float sorce = 0;


            try
            {

                DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectPr = null;

                // Section selection works the same way as in the size check: a 1-based strStar
                // index, otherwise the last section.
                if (strStar != "")//指定页
                {
                    sectPr = wd.MainDocumentPart.Document.Body.Descendants<SectionProperties>().ElementAt(Convert.ToInt32(strStar) - 1);
                }
                else//任意页
                {
                    sectPr = wd.MainDocumentPart.Document.Body.Descendants<SectionProperties>().LastOrDefault();
                }

                if (sectPr != null)
                {
                    var pgSzCollection = sectPr.Elements<PageSize>();

                    if (pgSzCollection != null)
                    {
                        PageSize pgSz = null;
                        // When strOld equals this resource string, the last PageSize in the
                        // section is read instead of the first.
                        if (strOld == StringResources.Literals.GetString(46018))
                        {
                            pgSz = pgSzCollection.LastOrDefault();
                        }
                        else
                        {
                            pgSz = pgSzCollection.FirstOrDefault();
                        }

                        string fangxiang = null;
                        string fangshiA = StringResources.Literals.GetString(22796);
                        string fangshiB = StringResources.Literals.GetString(46026);
                        if (pgSz != null && pgSz.Orient != null)
                        {
                            PageOrientationValues a = pgSz.Orient.Value;
                            fangxiang = a.ToString();

                            // An option outside the two recognised strings fails at once, without
                            // any comparison.
                            if (strNew1 != fangshiA && strNew1 != fangshiB)
                            {
                                WriteError(strBackError, strError);
                                return sorce;
                            }

                            if (strNew1 == fangshiA)
                            {
                                if (fangxiang == StringResources.Literals.GetString(46034) || fangxiang == StringResources.Literals.GetString(46068))
                                {
                                    temsy = true;
                                }
                            }
                            else
                            {
                                if (fangxiang == StringResources.Literals.GetString(46090) || fangxiang == StringResources.Literals.GetString(46122))
                                {
                                    temsy = true;
                                }
                            }
                        }
                        else if (strNew1 == fangshiB)
                        {
                            temsy = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (temsy)
            {
                return fltScor;
            };

            WriteError(strBackError, strError);

            return 0;
        }

        #endregion



    }
}
