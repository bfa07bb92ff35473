/*
 * Scores one exam point by finding a table cell on a slide and comparing its vertical text anchor
 * with the expected value. Every failure path logs through WriteError and returns 0, and a match
 * returns fltScor.
 */
using System;
using GalneRa;
namespace GalneRa
{
    partial class ClassPPTXML
    {
		#region 成员方法
        public float CheckAppointedTableCellAnchorPropertyInAppointedSlidePartTable(global::DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {           
            bool blnFind = false;          
            try
            {
                if (r == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                #region [C]表格
                {
                    {
                        // Must run before strSlider, strNew1, strNew2, strShape and fltScor are
                        // read below.
                        getruler(r);                       
                    } 

                    // strNew1 and strNew2 are converted to integers as the cell coordinates.
                    // Non-numeric text throws, which the empty catch swallows, leaving blnFind
                    // false so the check below logs and returns 0.
                    global::DocumentFormat.OpenXml.Drawing.TableCell oKey = (DocumentFormat.OpenXml.Drawing.TableCell)ResolveTableCell(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2));
                    if (oKey == null)
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }              
                    if (oKey.TableCellProperties == null)
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    // A cell with no explicit anchor attribute scores zero rather than being
                    // treated as any default.
                    if (oKey.TableCellProperties.Anchor == null)
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    global::DocumentFormat.OpenXml.Drawing.TextAnchoringTypeValues value = oKey.TableCellProperties.Anchor.Value;                    
                    // Compares the enum member name, so a Center anchor matches only when strShape
                    // is exactly "Center", case included.
                    if (value.ToString() ==  strShape.ToString())
                    {
                        blnFind = true;
                    }                    
                }
                #endregion [C]表格          

            }
            catch
            {
            }
            if (blnFind == false)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            return fltScor;
        }
		#endregion 成员方法
    }
}
