/*
 * ExcelXMLProcess.IsExistCell: the sheet lookup that ClassExcelXML.8.2.cs calls.
 */
namespace GalneRa
{
    internal static class ExcelXMLProcess
    {
        /// <summary>The part of the sheet named sheetName, or null when the workbook has no such sheet.</summary>
        internal static object IsExistCell(object sd, object sheetName) { return ClassExcelXML.GetAppointedSheet(sd, sheetName); }
    }
}
