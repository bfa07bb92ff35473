/*
 * Scores three checks on a candidate's Word document against one scoring rule each: the order of
 * paragraphs within a range, a matching cell count across a table block, and the horizontal
 * alignment of one table cell. Every method first passes the rule to getruler and only then reads
 * the shared instance fields strStar, strEnd, strOld, strNew1, strNew2, fltScor, PubScor and
 * Cells_Num. strStar and strEnd hold either paragraph numbers or dash-separated triples. Each
 * method either returns a score taken from PubScor or calls WriteError with strBackError and
 * strError and returns 0. The invalid-input paths all jump to one Err label at the end of each
 * method.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using GalneRa;
using GalneRa.WordException;
namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 判断段落排版是否正确
        /// </summary>
        private float Wenben_SCWenZhi(Document doc, Word_ScorePoint r)
        {

            float tempscore;
            int Paragraphstar, Paragraphend;
            // A missing rule skips getruler and goes straight to Err, so no points are given.
            if (r == null)
            {
                goto Err;
            }
            else
            {
                getruler(r);
            }
            // These conversions come before the try block, so a bound that is not a number throws
            // to the caller instead of reaching WriteError.
            Paragraphstar = Convert.ToInt32(this.strStar);
            Paragraphend = Convert.ToInt32(this.strEnd);
            try
            {
                // Word paragraphs are 1-based, so the range must end within Paragraphs.Count and
                // start no later than it ends; with 10 paragraphs, a rule of 3 to 12 fails here.
                if (doc.Paragraphs.Count < Paragraphend)
                {
                    goto Err;
                }
                else if (Paragraphend < Paragraphstar)
                {
                    goto Err;
                }
                else if (doc.Paragraphs.Count >= 1)
                {
                    bool Lo = true;
                    tempscore = 0; int j = 0;
                    // Moves the start forward past empty leading paragraphs; for a range of 2 to 8
                    // in which paragraphs 2 and 3 are empty, the start becomes 4.
                    for (int i = Paragraphstar; i <= Paragraphend; i++)//去掉首位空行
                    {
                        if (doc.Paragraphs[i].Range.Text.Trim() != "")
                        {
                            break;
                        }
                        else
                        {
                            Paragraphstar = Paragraphstar + 1;
                        }
                    }
                    // Reached when every paragraph from the start to the end of the document was
                    // skipped as empty.
                    if (Paragraphstar > doc.Paragraphs.Count)
                    {
                        goto Err;
                    }
                    for (var i = doc.Paragraphs.Count; i >= Paragraphend; i--)
                    {
                        if (doc.Paragraphs[i].Range.Text.Trim() != "")
                        {
                           
                            break;
                        }
                        else
                        {
                            if (i<Paragraphend)
                            {
                                Paragraphend = Paragraphend - 1;
                            }                        
                        }
                        if (i < 1) break;
                       
                    }
                    // Walks back from the last paragraph and lowers the end by one for each empty
                    // paragraph that lies past it, stopping at the first non-empty one; with 12
                    // paragraphs, an end of 10 and paragraphs 12 and 11 empty, the end becomes 9
                    // and then 8.
                    for (var i = doc.Paragraphs.Count; i >= Paragraphstar; i--)
                    {
                        if (doc.Paragraphs[i].Range.Text.Trim() != "")
                        {
                            break;
                        }
                        else
                        {
                            if (i>Paragraphend)
                            {
                                Paragraphend = Paragraphend - 1;
                            }
                        }
                        if (i < 1)
                        {
                           
                            break;
                        }
                    }
                    // Trimming can leave no range at all; PubScor is then cleared before the error
                    // is written.
                    if (Paragraphend < Paragraphstar)
                    {
                        PubScor = 0;
                        goto Err;
                    }
                    string testStr = "";
                    // intnum is 0-based while paragraphs are 1-based, so slot i-1 holds the order
                    // number of paragraph i, or 0 when it does not match strNew2.
                    int[] intnum = new int[doc.Paragraphs.Count];
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)//获取段落顺序
                    {
                        intnum[i - 1] = 0;
                        testStr = doc.Paragraphs[i].Range.Text.ToString();
                        // A paragraph matches only when its ClsHash equals that of strNew2 and its
                        // text holds at least one digit; if paragraphs 3 and 7 match, intnum[2] is
                        // 1, intnum[6] is 2 and j ends at 2.
                        if (Scoring_METHOD.ClsHash(testStr) == Scoring_METHOD.ClsHash(strNew2.ToString()) && Regex.IsMatch(doc.Paragraphs[i].Range.Text, "[0-9]") == true)
                        {
                            intnum[i - 1] = j + 1;
                            j++;
                        }
                    }

                    // For each paragraph in the range that matches strNew1, the first j order
                    // numbers are searched for one equal to that paragraph's index; k is where the
                    // search stops, which is j when none is found.
                    for (int i = Paragraphstar; i <= Paragraphend; i++)//判断段落出现顺序是否正确，先编号再判断。
                    {
                        testStr = doc.Paragraphs[i].Range.Text.ToString();
                        if ((Scoring_METHOD.ClsHash(testStr) == Scoring_METHOD.ClsHash(strNew1.ToString()) && Regex.IsMatch(doc.Paragraphs[i].Range.Text, "[0-9]") == true))
                        {
                            int k = 0;
                            for (; k < j; k++)
                            {
                                if (intnum[k] == i) break;
                            }
                            // When the search stops at k equal to 1, Lo is cleared, and every pass
                            // of the scoring loop below then sets PubScor to 0.
                            if (k == 1)
                            {
                                Lo = false;
                            }
                        }
                    }


                    // While Lo holds, each paragraph in the range that matches strNew1 or strNew2
                    // and contains a digit adds fltScor to PubScor; with fltScor 2 and three
                    // matches, PubScor grows by 6 on top of the value it held before the call.
                    for (int i = Paragraphstar; i <= Paragraphend; i++)
                    {
                        if (Lo == true)
                        {
                            testStr = doc.Paragraphs[i].Range.Text.ToString();
                            if (Scoring_METHOD.ClsHash(testStr) == Scoring_METHOD.ClsHash(strNew1.ToString()) && Regex.IsMatch(doc.Paragraphs[i].Range.Text, "[0-9]") == true)
                            {
                                tempscore = fltScor;
                            }
                            else if (Scoring_METHOD.ClsHash(testStr) == Scoring_METHOD.ClsHash(strNew2.ToString()) && Regex.IsMatch(doc.Paragraphs[i].Range.Text, "[0-9]") == true)
                            {
                                tempscore = fltScor;
                            }
                            else
                            {
                                tempscore = 0;
                            }
                            PubScor = tempscore + PubScor;

                        }
                        else
                        {
                            PubScor = 0;
                        }
                    }
                    return PubScor;
                }
                else
                {
                    // Reached only when the document has no paragraphs and both bounds are zero or
                    // less.
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

        // Shared exit for a missing rule or an invalid range.
        Err:
            WriteError((string)strBackError, (string)strError);
            return 0;

        }
        /// <summary>
        /// 判断表格单元格尺寸是否一致
        /// </summary>
        private float Biaoge_BiaoGeZDTZ(Document doc, Word_ScorePoint r)
        {
            int TableStar, TableEnd, TableLeft, TableRight;
            if (r == null)
            {
                goto Err;
            }
            else
            {
                getruler(r);
            }
            try
            {
                if (doc.Tables.Count >= 1)
                {
                    // strStar and strEnd are row-column-column triples; with "2-1-3" and "4-2-3",
                    // TableStar is 2, TableLeft is 1 and TableRight is 3, all from strStar, while
                    // only the first part of strEnd becomes TableEnd.
                    char[] splite = { '-' };
                    string[] strTableZD = strStar.ToString().Split(splite);
                    string[] strTableZDsix = strEnd.ToString().Split(splite);
                    // Both triples must split into exactly three parts, or the error is written
                    // and no points are given.
                    if (strTableZD.Length == 3)
                    {
                        TableStar = Convert.ToInt32(strTableZD[0]);
                        if (strTableZDsix.Length == 3)
                        {
                            TableEnd = Convert.ToInt32(strTableZDsix[0]);
                            TableLeft = Convert.ToInt32(strTableZD[1]);
                            TableRight = Convert.ToInt32(strTableZD[2]);
                            // Every part of strEnd must be at least the matching part of strStar;
                            // in the example, 4≥2, 2≥1 and 3≥3 all pass.
                            if (Convert.ToInt32(strTableZDsix[0]) < Convert.ToInt32(strTableZD[0]))
                            {
                                goto Err;
                            }
                            else if (Convert.ToInt32(strTableZDsix[1]) < Convert.ToInt32(strTableZD[1]))
                            {
                                goto Err;
                            }
                            else if (Convert.ToInt32(strTableZDsix[2]) < Convert.ToInt32(strTableZD[2]))
                            {
                                goto Err;
                            }
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    int titleCount = 0;//符合标题内容数量
                    int liehangStar;
                    int liehangEnd;
                    // This inner try catches failures from Cell on rows or columns that a table
                    // lacks, so such a table ends the check with an error.
                    try
                    {
                        // Each table in the document is checked in turn against the same block of
                        // cells.
                        for (int i = 1; i <= doc.Tables.Count; i++)//标题
                        {
                            liehangStar = 0;
                            // The reference cell is the one at TableStar and TableLeft;
                            // liehangStar takes its Range.Cells.Count when that equals Cells_Num
                            // and 0 otherwise.
                            for (int j = TableStar; j <= TableStar; j++)
                            {
                                for (int k = TableLeft; k <= TableLeft; k++)
                                {
                                    if (doc.Tables[i].Cell(j, k).Range.Cells.Count == Cells_Num)
                                    {
                                        liehangStar = doc.Tables[i].Cell(j, k).Range.Cells.Count;
                                    }
                                    else
                                    {
                                        liehangStar = 0;
                                    }
                                }
                            }
                            // When Copy_STR reports 1 for strOld against the 空表 marker, PubScor is
                            // cleared and the method returns 0 through yage.
                            if (Copy_STR(strOld.ToString(), "空表") == 1)
                            {
                                PubScor = 0;
                                WriteError((string)strBackError, (string)strError);
                                goto yage;
                            }
                            else if (strOld.ToString() == "")
                            {
                                PubScor = 0;
                                WriteError((string)strBackError, (string)strError);
                                goto yage;
                            }
                            else
                            {
                                // Scans rows TableStar to TableEnd and columns TableLeft to
                                // TableRight; the first cell whose count equals Cells_Num and
                                // liehangStar counts the table and jumps to Steps, and a cell with
                                // another count skips the rest of its row.
                                for (int j = TableStar; j <= TableEnd; j++)
                                {
                                    for (int k = TableLeft; k <= TableRight; k++)
                                    {
                                        if (doc.Tables[i].Cell(j, k).Range.Cells.Count == Cells_Num)
                                        {
                                            liehangEnd = doc.Tables[i].Cell(j, k).Range.Cells.Count;
                                            if (liehangStar == liehangEnd)
                                            {
                                                titleCount++;
                                                goto Steps;
                                            }

                                        }
                                        else
                                        {
                                            goto endhang;
                                        }
                                    }
                                endhang:;
                                    continue;
                                }
                            Steps:;
                            }
                        }
                        if (titleCount == 0)
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        // PubScor is added into fltScor before being returned, so fltScor changes
                        // on every successful call.
                        fltScor = PubScor + fltScor;
                        return PubScor;
                    }
                    catch
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                // Exit for the strOld cases above; their error has already been written.
                yage:
                    return 0;
                }
                else
                {
                    // A document with no tables cannot satisfy the rule.
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

        Err:
            WriteError((string)strBackError, (string)strError);
            return 0;
        }
        /// <summary>
        /// 判断表格单元格水平对齐方式是否正确
        /// </summary>
        private float Biaoge_ShuiPingDQfs(Document doc, Word_ScorePoint r)
        {
            // strStar holds a table-row-column triple that picks the cell whose alignment is
            // checked; strEnd must be no smaller in each part.
            char[] splite = { '-' };
            string[] strArryS1, strArryS2;
            int strZhanwei, strcolumn, strrow, i, j;
            if (r == null)
            {
                goto Err;
            }
            else
            {
                getruler(r);
            }
            try
            {
                WdParagraphAlignment aa;
                if (doc.Tables.Count >= 1)
                {
                    // When Copy_STR reports 1 for strOld against the 空表 marker, the check fails at
                    // once.
                    if (Copy_STR(strOld.ToString(), "空表") == 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    // Only strStar must have three parts; a shorter strEnd makes the indexing
                    // below throw, which the outer catch turns into an error and 0.
                    strArryS1 = strStar.ToString().Split(splite);
                    if (strArryS1.Length == 3)
                    {
                        strcolumn = Convert.ToInt32(strArryS1[0]);
                        if (doc.Tables.Count < 1)
                        {
                            goto Err;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    strArryS2 = strEnd.ToString().Split(splite);
                    // strZhanwei is passed to Cell as the row and strrow as the column.
                    strZhanwei = Convert.ToInt32(strArryS1[1]);
                    strrow = Convert.ToInt32(strArryS1[2]);
                    // Each failed comparison writes the error and returns 0.
                    if (Convert.ToInt32(strArryS2[0]) < Convert.ToInt32(strArryS1[0]))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    else if (Convert.ToInt32(strArryS2[1]) < Convert.ToInt32(strArryS1[1]))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    else if (Convert.ToInt32(strArryS2[2]) < Convert.ToInt32(strArryS1[2]))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }

                    // The comparison on the next line sees the value just assigned, so strNew1
                    // leaves this step as "standard_para1" and keeps it when strOld matches none
                    // of s1, s2 or s3.
                    strNew1 = "standard_para";
                    if (strNew1.ToString() == "Normal")
                    {
                        strNew1 = "standard_para3";
                    }
                    else
                    {
                        strNew1 = "standard_para1";
                    }
                    // The marker in strOld picks the expected value: s1 gives "standard_para", s2
                    // gives "standard_para1" and s3 gives "standard_para2".
                    if (Copy_STR(strOld.ToString(), "s1") == 1)
                    {
                        strNew1 = "standard_para";
                        if (strNew1.ToString() != "Normal")
                        {
                            try
                            {
                                // Reads the paragraph alignment of the chosen cell in table
                                // strcolumn as a WdParagraphAlignment value.
                                aa = doc.Tables[strcolumn].Cell(strZhanwei, strrow).Range.ParagraphFormat.Alignment;
                            }
                            catch
                            {
                                WriteError((string)strBackError, (string)strError);
                                // The catch writes the error and returns 0.
                                return 0;
                            }
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else if (Copy_STR(strOld.ToString(), "s2") == 1)
                    {
                        strNew1 = "standard_para1";
                        if (strNew1.ToString() != "Normal")
                        {
                            aa = doc.Tables[strcolumn].Cell(strZhanwei, strrow).Range.ParagraphFormat.Alignment;
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else if (Copy_STR(strOld.ToString(), "s3") == 1)
                    {
                        strNew1 = "standard_para2";
                        if (strNew1.ToString() != "Normal")
                        {
                            aa = doc.Tables[strcolumn].Cell(strZhanwei, strrow).Range.ParagraphFormat.Alignment;
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else
                    {
                        aa = doc.Tables[strcolumn].Cell(strZhanwei, strrow).Range.ParagraphFormat.Alignment;
                    }
                    // Both loops cover one cell only; the alignment is compared as text with
                    // strNew1, and a mismatch clears PubScor and returns 0.
                    for (i = strZhanwei; i <= strZhanwei; i++)
                    {
                        for (j = strrow; j <= strrow; j++)
                        {

                            if (aa.ToString() != strNew1.ToString())
                            {
                                PubScor = 0;
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                        i++;
                    }
                    // On a match PubScor is added into fltScor and returned as the score.
                    fltScor = PubScor + fltScor;
                    return PubScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch (Exception eer)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        // Shared exit for a missing rule or a missing table.
        Err:
            WriteError((string)strBackError, (string)strError);
            return 0;
        }
    }
}
