/*
 * CommonConst.CONDITIONALFORMATTID: the conditional-format type whose rule is matched on its type
 * alone (ClassExcelXML.ConditionFormatColorUntyped.cs), Top10 as
 * ClassExcelXML.ConditionFormatColor.cs has it.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    internal static class CommonConst
    {
        internal static readonly string CONDITIONALFORMATTID = ConditionalFormatValues.Top10.ToString();
    }
}
