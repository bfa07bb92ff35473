/*
 * Tools.XMLSheetHelper: sheet part and drawings part lookups that ClassExcelXML.27.cs calls.
 */
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal static class Tools
    {
        internal static class XMLSheetHelper
        {
            /// <summary>The part of the sheet named sheetName, or null.</summary>
            internal static OpenXmlPart GetSheetPartById(SpreadsheetDocument sd, string sheetName) { return ClassExcelXML.GetAppointedSheet(sd, sheetName); }
            internal static DrawingsPart GetDrawingsPart(WorksheetPart part) { return part.DrawingsPart; }
            internal static DrawingsPart GetDrawingsPart(ChartsheetPart part) { return part.DrawingsPart; }
        }
    }
}
