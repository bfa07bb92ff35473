/*
 * Locates parts of an opened Word package for grading. It can find the first top-level table, a
 * drawing whose DocProperties name contains a text, or the paragraph that follows the n-th
 * paragraph containing a text, and it can gather descendants of a given element type by a
 * recursive walk. Each lookup descends from the main document part to the Document and its Body,
 * and returns null when any level is absent. The internal static methods below are thin wrappers:
 * they take object arguments, cast them to the expected string, file, list or Open XML type, and
 * forward the call. A wrong argument type therefore fails with an InvalidCastException inside the
 * wrapper.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 获取对象
        /// <summary>
        ///获取指定对象列表（图片） 
        /// </summary>
        private static void GetAppointedSlidePartElementListpicsize(object element, ref List<OpenXmlElement> elementList,  object elementType)
        {
            // A leaf element ends the recursion.
            if (!((OpenXmlElement)element).HasChildren)
                return;
            foreach (OpenXmlElement element2 in ((OpenXmlElement)element).ChildElements)
            {
                // Descendants are walked before this child is tested, so a matching element is
                // appended after any matching elements nested inside it.
                ClassWordXML.GetAppointedSlidePartElementListpicsize(element2, ref elementList, elementType);
                // Matching uses the exact runtime type of the object passed as elementType, not
                // inheritance, so derived types are not collected.
                if (element2.GetType() == elementType.GetType())
                    elementList.Add(element2);
            }
        }
        /// <summary>
        /// 在文档中获取指定文本索引处的文本所在段落之后的段落对象
        /// </summary>
        /// <param name="wd">Word文档地址</param>
        /// <param name="text">文本</param>
        /// <param name="textIndex">指定文本索引</param>
        private static Paragraph GetAppointedAfterParagraphByText(object wd, object text, int textIndex)
        {
            Paragraph p = null;
            int sameCount = 0;
            // Any exception, such as a null text making Contains throw, is swallowed and the
            // method returns null.
            try
            {
                Paragraph[] paragraphs = GetDocParagraphs(wd);
                if (paragraphs == null)
                    return p;
                // With fewer paragraphs than textIndex, the n-th match cannot exist.
                if (paragraphs.Length < textIndex)
                    return p;
                List<Paragraph> paragraphList = new List<Paragraph>();
                foreach (Paragraph p1 in paragraphs)
                {
                    if (p1.InnerText != null && p1.InnerText.Contains((string)text))
                        paragraphList.Add(p1);
                    // textIndex is 1-based; with textIndex 0 the count matches before any hit, so
                    // the second paragraph is returned when neither of the first two contains the
                    // text.
                    if (paragraphList.Count != textIndex)
                        continue;
                    // The paragraph that brings the count to textIndex only sets sameCount to 1,
                    // and the next paragraph is returned if it does not itself contain the text.
                    // Otherwise the count passes textIndex and the result stays null. For text "A"
                    // and textIndex 2 over [A, x, A, y], the counts go 1, 1, 2, 2, so y is
                    // returned. Over [A, A, A], the third paragraph raises the count to 3 and null
                    // results.
                    if (sameCount != 1)
                    {
                        ++sameCount;
                        continue;
                    }
                    p = p1;
                    break;
                }
            }
            catch 
            { }
            return p;
        }
        /// <summary>
        /// 获取指定对象列表（段落）
        /// </summary>
        private static void GetAppointedSlidePartElementListParagraph(object element, ref List<OpenXmlElement> elementList, object elementType)
        {
            // Same post-order recursive walk as the picture variant; results go into the caller's
            // list, which must already exist.
            if (!((OpenXmlElement)element).HasChildren)
                return;
            foreach (OpenXmlElement element2 in ((OpenXmlElement)element).ChildElements)
            {
                ClassWordXML.GetAppointedSlidePartElementListParagraph(element2, ref elementList, elementType);
                if (element2.GetType() == elementType.GetType())
                    elementList.Add(element2);
            }
        }
        #endregion

        internal static int GetScorePointCount(object c)
        {
            // The cast fails unless the argument is a List of ScorePoint.
            return ((List<ScorePoint>)c).Count;
        }

        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }

        internal static long GetFileLength(object c)
        {
            // Expects a FileInfo, not a path; Length throws FileNotFoundException when the file is
            // absent.
            return ((System.IO.FileInfo)c).Length;
        }

        internal static void DeleteFile(object c)
        {
            // File.Delete does nothing for a missing file, but throws for a missing directory or a
            // file in use.
            System.IO.File.Delete((string)c);
        }

        internal static object OpenWordDocument(object c, bool e)
        {
            // e is the isEditable flag, and true opens the package for writing. The caller owns
            // the returned document and must dispose it, for example through DisposePackage.
            return WordprocessingDocument.Open((string)c, e);
        }

        internal static bool StringContains(object c, object e)
        {
            // Ordinal and case-sensitive comparison.
            return ((string)c).Contains((string)e);
        }

        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        internal static object GetScorePointAt(object c, int index)
        {
            return ((Word_ScorePoint)c)[index];
        }

        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static bool StringEquals(object c, object e)
        {
            // Both operands are typed as string, so == compares contents rather than references,
            // and two nulls count as equal.
            return (string)c == (string)e;
        }

        internal static void DisposePackage(object c)
        {
            ((OpenXmlPackage)c).Dispose();
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatStrings(object c, object e)
        {
            // string.Concat treats a null argument as empty.
            return string.Concat((string)c, (string)e);
        }

        internal static void AppendAllText(object c, object e)
        {
            // Creates the file when it does not exist and appends otherwise; the directory must
            // already exist.
            System.IO.File.AppendAllText((string)c, (string)e);
        }

        internal static uint ComputeStringHash(object c)
        {
            return StringHasher.ComputeStringHash((string)c);
        }

        internal static object GetHyperlinkRelationshipIdentifier(object c, object e)
        {
            return GetAppointedHyperlinkRelationshipID(c, e);
        }

        internal static int GetParagraphListCount(object c)
        {
            return ((List<Paragraph>)c).Count;
        }

        internal static int ParseInt(object c)
        {
            // Convert.ToInt32 returns 0 for null and throws FormatException for text such as
            // "12.5".
            return Convert.ToInt32((string)c);
        }

        internal static object GetInnerText(object c)
        {
            // InnerText joins the text of all descendants with no separator between runs.
            return ((OpenXmlElement)c).InnerText;
        }

        internal static object GetHyperlinkId(object c)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.Hyperlink)c).Id;
        }

        internal static bool MoveNextElement(object c)
        {
            // Advances an enumerator held by the caller and returns false once it is exhausted.
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        internal static float ParseFloat(object c)
        {
            // Parses with the current culture, so "1.5" can fail or be misread where the decimal
            // separator is a comma.
            return Convert.ToSingle((string)c);
        }

        internal static object ConcatThreeStrings(object c, object e, object i)
        {
            // Null arguments are treated as empty, as in the two-string version.
            return string.Concat((string)c, (string)e, (string)i);
        }

        internal static object GetParagraphRunProperties(object c, object e, int textIndex)
        {
            return GetAppointedParagraphAppointedInterTextRunProperties(c, e, textIndex);
        }

        internal static object GetParagraphByText(object c, object e, int textIndex)
        {
            return GetAppointedParagraphByText(c, e, textIndex);
        }

        internal static object GetRunColor(object c)
        {
            // Returns null when the run properties have no color element; the same holds for the
            // shading, fill and style getters below.
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)c).Color;
        }

        internal static object GetRunShading(object c)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.RunProperties)c).Shading;
        }

        internal static object GetShadingFill(object c)
        {
            // Fill is a hex RGB string or "auto".
            return ((DocumentFormat.OpenXml.Wordprocessing.Shading)c).Fill;
        }

        internal static object GetParagraphProperties(object c)
        {
            return ((Paragraph)c).ParagraphProperties;
        }

        internal static object GetParagraphStyleId(object c)
        {
            // Null when the paragraph names no style.
            return ((DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties)c).ParagraphStyleId;
        }

        internal static object GetStringTypeValue(object c)
        {
            // Returns the StringValue wrapper, not a plain string.
            return ((DocumentFormat.OpenXml.Wordprocessing.StringType)c).Val;
        }

        internal static object GetStyleRunProperties(object c, object e)
        {
            return GetAppointedStyleFontRunPropertiesByStyleId(c, e);
        }

        internal static object GetStyleRunColor(object c)
        {
            return ((DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties)c).Color;
        }

        internal static object GetColorValue(object c)
        {
            // Val is a hex RGB string or "auto".
            return ((DocumentFormat.OpenXml.Wordprocessing.Color)c).Val;
        }

        internal static object GetStyleParagraphProperties(object c, object e)
        {
            return GetAppointedStyleParagraphPropertiesByStyleId(c, e);
        }

        internal static object GetStyleParagraphShading(object c)
        {
            // Null when the style's paragraph properties carry no shading.
            return ((DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties)c).Shading;
        }
    }
}
