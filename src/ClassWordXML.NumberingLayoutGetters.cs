/*
 * Static accessors that cast an untyped object to one Open XML SDK type and return a single
 * property, plus a type comparison and two string helpers. Each is marked NoInlining, so it stays
 * a separate call. A wrong argument type throws InvalidCastException at the cast.
 */
using System;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Validation;


namespace GalneRa
{
    internal partial class ClassWordXML
    {
        #region Method Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNumbering(object part)
        {
            // A null part passes the cast but throws NullReferenceException on the property read.
            return ((NumberingDefinitionsPart)part).Numbering;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNumberId(object instance)
        {
            return ((NumberingInstance)instance).NumberID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAbstractNumberId(object abstractNum)
        {
            return ((AbstractNum)abstractNum).AbstractNumberId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocPropertyName(object docProperties)
        {
            return ((DW.DocProperties)docProperties).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(Type first, Type second)
        {
            // Exact match only: a derived type compared with its base gives false.
            return first == second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutDefinition(object part)
        {
            return ((DiagramLayoutDefinitionPart)part).LayoutDefinition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutUniqueId(object layoutDefinition)
        {
            return ((DocumentFormat.OpenXml.Drawing.Diagrams.LayoutDefinition)layoutDefinition).UniqueId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent; for "a.b" and '.', it returns 1.
            return ((string)text).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            // Takes the tail from startIndex; for "a.b" from 2, it returns "b". An index equal to
            // the length gives an empty string, and -1 throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex);
        }

        #endregion Method Private
    }
}
