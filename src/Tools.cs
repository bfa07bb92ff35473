/*
 * Tools.XMLSheetHelper: the drawings part of a worksheet or chart sheet part.
 */
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal static class Tools
    {
        internal static class XMLSheetHelper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DrawingsPart GetDrawingsPart(WorksheetPart part)
            {
                return part.DrawingsPart;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DrawingsPart GetDrawingsPart(ChartsheetPart part)
            {
                return part.DrawingsPart;
            }
        }
    }
}
