/*
 * Text constants the Word grader uses when comparing header texts
 * (ClassWordXML.HeaderFooterTextFormat.cs).
 */
namespace GalneRa
{
    internal static class ClassGetWord
    {
        internal const string strBlankSpace = " ";
    }
}
