/*
 * Checks one Word border against up to three expected settings held in strNew1, strNew2 and
 * strNew3 (line style, width and colour), skipping any that is null or empty; the first mismatch
 * writes strError and returns false, and each match sets found.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using System.Linq;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 比较边框线的线型、线宽和颜色，不符时记录错误
        /// </summary>
        /// <param name="border">边框线</param>
        /// <param name="width">要求的线宽（八分之一磅）</param>
        /// <param name="found">有一项相符时置为true</param>
        /// <returns>不符时返回false</returns>
        private bool CheckBorderLine(BorderType border, double width, ref bool found)
        {
            string style = border.Val.Value.ToString();

            if (strNew1 != null && StringNotEquals(strNew1, ""))
            {
                if (!StringEquals(style, strNew1))
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            if (strNew2 != null && StringNotEquals(strNew2, ""))
            {
                // Exact equality, so width must be in the same units as the converted size: width
                // 4 passes only when the size converts to 4.
                if (ConvertUInt32Value(GetBorderSize(border)) != width)
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            if (strNew3 != null && StringNotEquals(strNew3, ""))
            {
                if (!StringEquals(ConvertStringValue(GetBorderColor(border)), strNew3))
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            // Also reached when all three settings are empty, with found left as the caller set
            // it.
            return true;
        }
    }
}
