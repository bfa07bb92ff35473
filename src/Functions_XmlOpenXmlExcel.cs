/*
 * Functions_XmlOpenXmlExcel.GenerateWorksheet: the worksheet lookup that ClassExcelXML.21.cs calls.
 */
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal static class Functions_XmlOpenXmlExcel
    {
        /// <summary>The worksheet of the sheet named sheetName, or null.</summary>
        internal static object GenerateWorksheet(object sd, object sheetName) { return (ClassExcelXML.GetAppointedSheet(sd, sheetName) as WorksheetPart)?.Worksheet; }
    }
}
