/*
 * CloseFile.SheetById: the sheet part lookup that ClassExcelXML.5.2.cs calls.
 */
namespace GalneRa
{
    internal static class CloseFile
    {
        /// <summary>The part (worksheet or chart sheet) of the sheet named sheetName, or null.</summary>
        internal static object SheetById(object sd, object sheetName) { return ClassExcelXML.GetAppointedSheet(sd, sheetName); }
    }
}
