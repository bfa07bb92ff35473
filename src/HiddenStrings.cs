/*
 * STAND-IN for the hidden-string table that the program was built with. The real table decodes
 * each id into a text; that decoding is not part of this code. This stand-in decodes nothing:
 * e8Z2cyNK3(id) returns "S" followed by the id (S98418 for 98418), and every other name that the
 * callers use for the table forwards to it. The flag calls are the table's constant checks: they
 * answer so that the caller goes on. Messages.GetFlag is true only for 392 (the online-video menu
 * item's work runs only when it is true) and false for 388, 816 and Texts.GetFlag's 144 (their
 * callers return when it is true); IsEnabled/ee2RJTFW8 are true.
 */
using System.Runtime.CompilerServices;

namespace e5d1OZESgxkHKTAiuF
{
    internal static class eqqrt5LE3cVaS2s6Kr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string e8Z2cyNK3(int id)
        {
            return "S" + id;
        }
    }
}

namespace Localization
{
    internal static class Messages
    {
        internal static string GetString(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string e8Z2cyNK3(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static bool GetFlag(int id) => id == 392;
    }
}

namespace StringTable
{
    internal static class Strings
    {
        internal static string GetString(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string e8Z2cyNK3(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string Decrypt(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
    }
}

internal static class StringResources
{
    internal static string GetString(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);

    internal static class Texts
    {
        internal static string GetString(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string e8Z2cyNK3(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static bool GetFlag(int id) => false;
        internal static bool IsEnabled(int id) => true;
        internal static bool ee2RJTFW8(int id) => true;
    }

    internal static class Literals
    {
        internal static string GetString(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        internal static string e8Z2cyNK3(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
    }
}

internal static class EncodedStrings
{
    internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
}

internal static class ProtectedStrings
{
    internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
}

internal static class LanguageHelper
{
    internal static string Get(int id) => e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
    internal static string Get(string id) => "S" + id;
}
