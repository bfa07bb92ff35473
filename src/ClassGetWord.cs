/*
 * Text constants the Word grader uses when comparing header texts (ClassWordXML.43.cs).
 */
namespace GalneRa
{
    internal static class ClassGetWord
    {
        internal const string strBlankSpace = " ";
    }
}
