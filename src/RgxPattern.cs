/*
 * Pattern texts the Word grader strips from texts before comparing them (ClassWordXML.55.cs).
 */
namespace GalneRa
{
    internal static class RgxPattern
    {
        internal const string _Punctuation = @"\p{P}";
    }
}
