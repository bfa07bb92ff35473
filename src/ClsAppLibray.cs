/*
 * ClsAppLibray: splits a text at Chinese or English brackets and gives back the part inside the
 * first pair.
 */
namespace GalneRa
{
    internal static class ClsAppLibray
    {
        /// <summary>"Office 主题（Retrospect）" gives "Retrospect"; a text without brackets comes back as it is.</summary>
        internal static string SplitStringContentByChineseOrEnglishBrackets(string text)
        {
            string[] parts = text.Split('(', ')', '（', '）');
            return parts.Length > 1 ? parts[1] : text;
        }
    }
}
