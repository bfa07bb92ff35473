/*
 * Scores one item of a Word exam task by finding a table and checking its horizontal placement.
 * Biaoge_DuiQifs first passes the score point to getruler and then reads these fields: strStar
 * picks the table, strNew1 picks the expected value, fltScor is the award, and strBackError and
 * strError go to WriteError on every failure. If the table properties carry a justification as
 * returned by GetTableJustification, that element's Val is compared. Otherwise the X alignment of
 * the floating table position is compared.
 */
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2013.Word;
using DocumentFormat.OpenXml.Wordprocessing;
using V = DocumentFormat.OpenXml.Vml;

using System.Windows.Forms;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using System.Management;
using System.Xml.Xsl;


using V4 = DocumentFormat.OpenXml.Drawing;
using V5 = DocumentFormat.OpenXml.Vml.Spreadsheet;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Every zero result also calls WriteError, so each failed item produces exactly one error
        /// record.
        /// </summary>
        float Biaoge_DuiQifs(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point is reported and scored zero before the document is touched.
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0F;
            }

            bool isg = false;
            try
            {
                // Any exception while locating or casting the table goes to the catch below and
                // scores zero.
                Table table = (Table)GetTableInDoc2(wd, ParseInt(strStar));

                // A missing table leaves isg false, so control falls through to the error at the
                // end.
                if (table != null)
                {
                    IEnumerable<TableProperties> table_y = table.Elements<TableProperties>();

                    // Only the first TableProperties child is examined.
                    TableProperties table_tablejustification = table_y.FirstOrDefault();

                    // This starting value is replaced in every branch that reads v.
                    HorizontalAlignmentValues v = HorizontalAlignmentValues.Right;

                    // A present justification element selects the justification check; without
                    // one, the floating-position check in the else branch runs.
                    if (table_tablejustification != null && GetTableJustification(table_tablejustification) != null)
                    {
                        if (table_y != null)
                        {
                            string strNew = strNew1;
                            if (strNew == StringResources.Texts.e8Z2cyNK3(29976))
                            {
                                if (table_tablejustification != null && ((TableJustification)GetTableJustification(table_tablejustification)).Val.Value == TableRowAlignmentValues.Left)
                                {
                                    isg = true;
                                }
                            }
                            else if (strNew == StringResources.Texts.e8Z2cyNK3(9136))
                            {
                                if (table_tablejustification != null)
                                {
                                    // The cast expects GetTableJustification to return a
                                    // TableJustification; a failed cast lands in the catch.
                                    if ((string)((TableJustification)GetTableJustification(table_tablejustification)).Val == StringResources.Texts.e8Z2cyNK3(30896))
                                    {
                                        isg = true;
                                    }
                                }
                            }
                            else if (strNew == StringResources.Texts.e8Z2cyNK3(29986))
                            {
                                if (table_tablejustification != null)
                                {
                                    if ((string)((TableJustification)GetTableJustification(table_tablejustification)).Val == StringResources.Texts.e8Z2cyNK3(30128))
                                    {
                                        isg = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A floating table keeps its horizontal alignment in tblpPr, which is read
                        // here as TablePositionProperties.
                        TablePositionProperties tableJustification_TP = table_tablejustification.Elements<TablePositionProperties>().FirstOrDefault();

                        if (tableJustification_TP != null && tableJustification_TP.TablePositionXAlignment != null)
                        {
                            string strNew = strNew1;
                            if (strNew == StringResources.Texts.e8Z2cyNK3(29976))
                            {
                                v = tableJustification_TP.TablePositionXAlignment.Value;
                                if (v == HorizontalAlignmentValues.Left)
                                {
                                    isg = true;
                                }
                            }
                            else if (strNew == StringResources.Texts.e8Z2cyNK3(9136))
                            {
                                v = tableJustification_TP.TablePositionXAlignment.Value;
                                // v.ToString() yields the enum member name, so the resource string
                                // is compared with that name.
                                if (v.ToString() == StringResources.Texts.e8Z2cyNK3(29634))
                                {
                                    isg = true;
                                }
                            }
                            else if (strNew == StringResources.Texts.e8Z2cyNK3(29986))
                            {
                                v = tableJustification_TP.TablePositionXAlignment.Value;
                                if (v.ToString() == StringResources.Texts.e8Z2cyNK3(9332))
                                {
                                    isg = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions count as a failed item and are not passed on to the caller.
                WriteError(strBackError, strError);
                return 0F;
            }

            if (isg)
            {
                return fltScor;
            }

            // Reached when the table is missing or no expected value matched.
            WriteError(strBackError, strError);
            return 0F;

        }

    }
}
