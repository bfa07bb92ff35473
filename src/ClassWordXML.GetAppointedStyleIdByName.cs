/*
 * Looks up the StyleId of a Word style from its type and its name, searching the styles that
 * GetAllStyleOfWordprocessingDocument returns for wd. The first style whose type text and name
 * both match exactly gives the result; if there is none, null is returned.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 方法 根据样式名称获取指定的Style和StyleId
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetAppointedStyleIdByName(Object wd, Object styleType, Object name)
        {
            //文档中样式的 styleId（例如：标题 1的styleId=1）
            String StyleId = null;
            IEnumerable<Style> enu = GetAllStyleOfWordprocessingDocument(wd);
            if (enu != null)
            {
                // An empty style sequence returns null at once, the same result as finding no
                // match.
                if (enu.Count() < 1)
                {
                    return StyleId;
                }
                else
                {
                    using (IEnumerator<Style> eStyle = enu.GetEnumerator())
                    {
                        while (eStyle.MoveNext())
                        {
                            Style xyStyle = eStyle.Current;
                            if (xyStyle != null)
                            {
                                // Styles that lack a type, a name element or a StyleId are
                                // skipped, so the .Value reads below never touch a missing
                                // property.
                                if ((xyStyle.Type) != null)
                                {
                                    if ((xyStyle.StyleName) != null)
                                    {
                                        if ((xyStyle.StyleId) != null)
                                        {
                                            StyleValues styleType1 = xyStyle.Type.Value;
                                            // styleType and name are cast to string, so callers
                                            // must pass strings or null. The == comparison is
                                            // ordinal and case-sensitive, so text that differs
                                            // only in letter case does not match.
                                            if ((styleType1.ToString()) == ((string)styleType))
                                            {
                                                if ((xyStyle.StyleName.Val) != null)
                                                {
                                                    if ((xyStyle.StyleName.Val.Value) == ((string)name))
                                                    {
                                                        StyleId = xyStyle.StyleId.Value;
                                                        // Stopping at the first match means that if two
                                                        // styles of the same type share a name, the earlier
                                                        // one in the sequence wins.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Still null here when wd yields no styles or no style matched.
            return StyleId;
        }

        #endregion

        #region 方法
        #endregion
    }
}
