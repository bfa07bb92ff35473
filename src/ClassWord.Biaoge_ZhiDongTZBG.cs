/*
 * Scores a table-fitting exam step on a Word document and returns the step's full score when every
 * check passes, or zero otherwise. Biaoge_ZhiDongTZBG first calls getruler with the scoring point,
 * then reads shared fields: strStar names the table, strNew1 names the fit type, and fltScor holds
 * the score. Every failure path calls WriteError with strBackError and strError before it returns
 * zero.
 */
using System;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Management;
using Microsoft.Win32;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using PTable = DocumentFormat.OpenXml.Drawing.Table;
using Drawing = DocumentFormat.OpenXml.Drawing;
using OXT = DocumentFormat.OpenXml.Drawing.Tables;
using PowerPoint = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
namespace GalneRa
{
    internal partial class ClassWord
    {
        //自动调整表格列宽
        private float Biaoge_ZhiDongTZBG(Word.Document doc, Word_ScorePoint r)
        {
            string strTargetTable = null, strFitType = null;
            int i = 0, j = 0, k = 0;
            float fltBack = 0;

            // A null scoring point is rejected before getruler runs, so the fields below are never
            // read for it.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);

            // A value such as "Table 2" becomes "2", which later selects doc.Tables[2] through
            // Word's 1-based indexing.
            strTargetTable = strStar.ToString().Replace("Table ", "");
            if (strTargetTable.ToString().Length == strNew1.ToString().Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // An empty strStar scores zero here, before int.Parse could throw on it.
            if (strStar.ToString().Length < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(strTargetTable) < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < int.Parse(strTargetTable))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {
                Word.Table targetTable = doc.Tables[int.Parse(strTargetTable)];
                // Fit types other than the three named ones skip straight to the cell walk below.
                strFitType = (string)strNew1;

                if (strFitType == "AutoFitContent")
                {
                    // For a 4-row, 3-column table, i runs 1 to 2 and j runs 1 to 2, so each cell
                    // is checked against the one below it. Any mismatch in column index scores
                    // zero.
                    for (i = 1; i < targetTable.Columns.Count; i++)
                    {
                        for (j = 1; j < targetTable.Rows.Count - 1; j++)
                        {
                            if (targetTable.Cell(j, i).ColumnIndex != targetTable.Cell(j + 1, i).ColumnIndex)
                            {
                                WriteError((string)strBackError, (string)strError);
                                fltBack = 0;
                                return fltBack;
                            }
                        }
                    }
                }
                else if (strFitType == "AutoFitWindow")
                    targetTable.AutoFitBehavior(Word.WdAutoFitBehavior.wdAutoFitWindow);
                else if (strFitType == "AutoFitFixed")
                    targetTable.AutoFitBehavior(Word.WdAutoFitBehavior.wdAutoFitFixed);

                // Walks every cell of the table's range. It compares each cell's column and row
                // index with the table fetched again by the same number.
                for (k = 1; k <= targetTable.Range.Cells.Count; k++)
                {
                    if (targetTable.Range.Cells[k].ColumnIndex != doc.Tables[int.Parse(strTargetTable)].Range.Cells[k].ColumnIndex
                        || targetTable.Range.Cells[k].RowIndex != doc.Tables[int.Parse(strTargetTable)].Range.Cells[k].RowIndex)
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltBack = 0;
                        return fltBack;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltBack = 0;
                return fltBack;
            }
            return fltScor;
        }
    }
}
