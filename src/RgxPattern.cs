/*
 * Pattern texts the Word grader strips from texts before comparing them
 * (ClassWordXML.CheckAppointedTypeFooterReferenceJustification.cs).
 */
namespace GalneRa
{
    internal static class RgxPattern
    {
        internal const string _Punctuation = @"\p{P}";
    }
}
