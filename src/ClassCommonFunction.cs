/*
 * ClassCommonFunction.CheckRegStringIsContainMatch: a regular-expression test that ignores case.
 */
using System.Text.RegularExpressions;

namespace GalneRa
{
    internal static class ClassCommonFunction
    {
        /// <summary>True when text holds a match of pattern, ignoring case.</summary>
        internal static bool CheckRegStringIsContainMatch(object text, object pattern)
        {
            return Regex.IsMatch((string)text, (string)pattern, RegexOptions.IgnoreCase);
        }
    }
}
