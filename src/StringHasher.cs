/*
 * The string hash that compiled string switches use (32-bit FNV-1a over the UTF-16 chars); the
 * graders compare it with the case constants of their switch statements
 * (ClassWordXML.Wenben_zhiFuxg.cs).
 */
namespace GalneRa
{
    internal static class StringHasher
    {
        internal static uint ComputeStringHash(string s)
        {
            uint num = 2166136261u;
            if (s != null)
            {
                for (int i = 0; i < s.Length; i++)
                    num = (s[i] ^ num) * 16777619u;
            }
            return num;
        }
    }
}
