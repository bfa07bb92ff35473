/*
 * Grades the header content of a Word document against a scoring rule and returns either the
 * rule's score or 0. Each method first calls getruler with the rule, then reads instance fields.
 * ParseInt(strNew1) and each '|'-separated entry of strNew2 go to FindSectionHeaderPart to locate
 * header parts; strStar lists the expected strings, strOld chooses whether they must be present or
 * absent, and fltScor is the score returned on success. Text is compared after lowercasing both
 * sides and removing one resource literal from each. Failures and exceptions go through WriteError
 * with strBackError and strError before 0 is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections;
namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Passes when the located header paragraphs satisfy every expected string in strStar. When
        /// strOld equals the resource literal at 5708, each string must appear in the paragraph;
        /// otherwise each must be absent. The first violation sets stop, which ends the string,
        /// paragraph and task loops together. Only direct Paragraph children of the header are
        /// enumerated, so paragraphs nested inside header tables are not inspected. If no header
        /// part is found or it has no paragraphs, flag stays false and the method logs and returns
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedTypeHeaderReferHorizLinePicture(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // flag becomes true only after at least one expected string passes its check, so a
            // header with nothing to compare counts as a failure.
            bool flag = false;
            // Shared break signal. It is set on the first violation so the outer loops also stop,
            // instead of later passes setting flag back to true.
            bool stop = false;
            try
            {
                // A null rule returns 0 from inside the try without writing to the error log.
                if (r == null) return 0;
                // The fields read below are consulted only after this call for the current rule,
                // so it must stay ahead of them.
                getruler(r);
                // For example, strNew2 "1|2" gives two lookups, one for "1" and one for "2", each
                // paired with ParseInt(strNew1).
                string[] strNewTask2 = strNew2.ToString().Split('|');   //修改文件中修改的task编号
                string[] strStarTask1 = strStar.ToString().Split('|'); //原标准文件中编号
                for (int j = 0; j < strNewTask2.Length && !stop; j++)
                {
                    // If FindSectionHeaderPart returns an object that is not a HeaderPart, the
                    // cast throws and control lands in the catch, which returns 0.
                    HeaderPart headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), strNewTask2[j]);
                    // A header part missing for this entry is skipped silently, leaving flag
                    // unchanged.
                    if (headerPart != null && headerPart.Header != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Header header = headerPart.Header;
                        string[] temp = strStarTask1;  //原标准文件中编号
                        GetHeaderPart(header);
                        //遍历段落
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphList = header.Elements<Paragraph>();
                        if (paragraphList != null && paragraphList.Count() > 0)
                        {
                            foreach (DocumentFormat.OpenXml.Wordprocessing.Paragraph p in paragraphList)
                            {
                                for (int k = 0; k < temp.Length; k++)
                                {
                                    string tempN = temp[k];
                                    // Mode switch. strOld equal to the literal means each expected
                                    // string must be contained; any other value means each must be
                                    // missing.
                                    if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(5708)))
                                    {
                                        // Both sides are lowercased and stripped of the same
                                        // literal, so the match ignores letter case and
                                        // occurrences of that literal.
                                        if (!StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                        {
                                            flag = false;
                                            stop = true;
                                            break;
                                        }
                                    }
                                    else if (StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                    {
                                        flag = false;
                                        stop = true;
                                        break;
                                    }
                                    // Reached only when this string passed. flag records the
                                    // latest pass, and any earlier failure would already have
                                    // broken out of the loops.
                                    flag = true;
                                }
                                // Carries the inner break out of the paragraph loop; the task loop
                                // checks stop in its own condition.
                                if (stop) break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while locating or reading headers counts as a failure.
                WriteError(strBackError, strError);  //输出错误日志
                return 0;
            }
            // flag is true only when at least one check ran and none failed.
            if (flag)
            {

                return fltScor;
            }
            WriteError(strBackError, strError);  //记录失败输出错误日志
            return 0; //失败反回0
        }
        /// <summary>
        /// Same grading as CheckAppointedTypeHeaderReferHorizLinePicture, except that only
        /// paragraphs whose normalized text contains strNew3 are checked against strStar. If no
        /// paragraph contains strNew3, no check runs, flag stays false and the result is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedTypeHeaderReferenceHorizontalLine(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            bool stop = false;
            try
            {
                if (r == null) return 0;
                getruler(r);
                string[] strNewTask2 = strNew2.ToString().Split('|');  //修改文件中修改的task编号
                string[] strStarTask1 = strStar.ToString().Split('|'); //原标准文件中编号
                // The loop condition also checks stop, so a failure in one header prevents later
                // task entries from resetting flag.
                for (int j = 0; j < strNewTask2.Length && !stop; j++)
                {
                    HeaderPart headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), strNewTask2[j]);
                    if (headerPart != null && headerPart.Header != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Header header = headerPart.Header;
                        string[] temp = strStarTask1;  //原标准文件中编号
                        GetHeaderPart(header);
                        //遍历段落
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphList = header.Elements<Paragraph>();
                        if (paragraphList != null && paragraphList.Count() > 0)
                        {
                            foreach (DocumentFormat.OpenXml.Wordprocessing.Paragraph p in paragraphList)
                            {
                                // Null text is tested first, so the short-circuit keeps a null
                                // paragraph text out of the normalization chain. The second test
                                // keeps only paragraphs that contain strNew3.
                                if (GetInnerText(p) == null || !StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(strNew3), StringResources.Literals.e8Z2cyNK3(630), "")))
                                {
                                    continue;
                                }
                                // In this method the strStar checks run only on paragraphs that
                                // passed the strNew3 filter above.
                                for (int k = 0; k < temp.Length; k++)
                                {
                                    string tempN = temp[k];
                                    if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(5708)))
                                    {
                                        if (!StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                        {
                                            flag = false;
                                            stop = true;
                                            break;
                                        }
                                    }
                                    else if (StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                    {
                                        flag = false;
                                        stop = true;
                                        break;
                                    }
                                    flag = true;
                                }
                                if (stop) break;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);  //输出错误日志
                return 0;
            }
            if (flag)
            {

                return fltScor;
            }
            WriteError(strBackError, strError); //记录失败输出错误日志
            return 0; //失败反回0
        }
        /// <summary>
        /// The logic is identical to CheckAppointedTypeHeaderReferHorizLinePicture: direct
        /// paragraphs of each located header are checked, in order, against every strStar string
        /// under the strOld mode until the first failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedTypeHeaderReferHoriLine(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            bool stop = false;
            try
            {
                if (r == null) return 0;
                getruler(r);
                string[] strNewTask2 = strNew2.ToString().Split('|');  //修改文件中修改的task编号
                string[] strStarTask1 = strStar.ToString().Split('|'); //原标准文件中编号
                // stop in the condition ends the task loop once any paragraph fails.
                for (int j = 0; j < strNewTask2.Length && !stop; j++)
                {
                    HeaderPart headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), strNewTask2[j]);
                    if (headerPart != null && headerPart.Header != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Header header = headerPart.Header;
                        string[] temp = strStarTask1;  //原标准文件中编号
                        GetHeaderPart(header);
                        //遍历段落
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphList = header.Elements<Paragraph>();
                        if (paragraphList != null && paragraphList.Count() > 0)
                        {
                            foreach (DocumentFormat.OpenXml.Wordprocessing.Paragraph p in paragraphList)
                            {
                                for (int k = 0; k < temp.Length; k++)
                                {
                                    string tempN = temp[k];
                                    if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(5708)))
                                    {
                                        if (!StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                        {
                                            flag = false;
                                            stop = true;
                                            break;
                                        }
                                    }
                                    else if (StringContains(ReplaceText(ToLowerText(GetInnerText(p)), StringResources.Literals.e8Z2cyNK3(630), ""), ReplaceText(ToLowerText(tempN), StringResources.Literals.e8Z2cyNK3(630), "")))
                                    {
                                        flag = false;
                                        stop = true;
                                        break;
                                    }
                                    flag = true;
                                }
                                if (stop) break;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);  //输出错误日志
                return 0;
            }
            if (flag)
            {

                return fltScor;
            }
            WriteError(strBackError, strError);  //记录失败输出错误日志
            return 0; //失败反回0
        }
        /// <summary>
        /// Fails as soon as any located header's normalized text contains the literal at 58932 but
        /// not the literal at 58948; otherwise it returns fltScor. Unlike the other methods, it
        /// needs no match to succeed, so the score is still awarded when no header part is found.
        /// It examines the whole header's inner text rather than individual paragraphs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedTypeHeaderDeleteHorizontalLine(WordprocessingDocument wd, Word_ScorePoint r)
        {
            try
            {
                if (r == null) return 0;
                getruler(r);
                string[] strNewTask2 = strNew2.ToString().Split('|');  //修改文件中修改的task编号
                // There is no stop flag here; the loop ends early only by returning 0.
                for (int j = 0; j < strNewTask2.Length; j++)
                {
                    HeaderPart headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), strNewTask2[j]);
                    if (headerPart != null && headerPart.Header != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Header header = headerPart.Header;
                        // Both conditions test the same normalized header text. Failure requires
                        // the first literal present and the second absent, so a header containing
                        // both literals, or neither, passes.
                        if (StringContains(ReplaceText(ToLowerText(GetInnerText(header)), StringResources.Literals.e8Z2cyNK3(630), ""), StringResources.Literals.e8Z2cyNK3(58932))
                            && !StringContains(ReplaceText(ToLowerText(GetInnerText(header)), StringResources.Literals.e8Z2cyNK3(630), ""), StringResources.Literals.e8Z2cyNK3(58948)))
                        {
                            WriteError(strBackError, strError); //记录失败输出错误日志
                            return 0;  //失败反回0
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);  //输出错误日志
                return 0;
            }
            // Reached when every located header passed, or when none was found.
            return fltScor;
        }
    }
}
