/*
 * Scores one table-text step by reading a start and an end position from the score point, visiting
 * every cell in that rectangle of one table, and checking that each cell's inner XML contains the
 * expected text. Both positions come from fields that getruler fills, and both are split on '-'
 * into table, row and column numbers. Every failure path calls WriteError with the same two fields
 * and returns zero. Success returns the point's fltScor.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        float Biaoge_WenBenxg(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run before strStar, strEnd, strNew1 and fltScor are read below.
            getruler(r);
            char[] c = new char[] { '-' };
            string[] strHanGao = (string[])SplitText(strStar, c);
            string[] strEnds = (string[])SplitText(strEnd, c);
            // Each position must have exactly three numeric parts: table, row and column.
            if (strHanGao.Length != 3 || strEnds.Length != 3 || !strHanGao.Concat(strEnds).All(s => { int n; return int.TryParse(s, out n); }))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // No end part may be smaller than its start part. For example, a start of "1-3-1" with
            // an end of "1-2-2" is rejected because row 2 is before row 3.
            if (ParseInt(strEnds[0]) < ParseInt(strHanGao[0])
                || ParseInt(strEnds[1]) < ParseInt(strHanGao[1])
                || ParseInt(strEnds[2]) < ParseInt(strHanGao[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            bool Tifang = false;
            try
            {
                // Only the start table number is used, so the end table number is checked above
                // but never read.
                Table CgBage = (Table)GetTableInDoc2(wd, ParseInt(strHanGao[0]));
                if (CgBage != null)
                {
                    IEnumerable<TableRow> c1 = CgBage.Elements<TableRow>();
                    if (c1 != null && c1.Count() >= 1)
                    {
                        bool Jieshu = false;
                        // Rows and columns are 1-based, which is why x - 1 and y - 1 are used. For
                        // example, a start of "1-2-1" and an end of "1-3-2" visit cells (2,1),
                        // (2,2), (3,1) and (3,2) of table 1.
                        int x = ParseInt(strHanGao[1]);
                        while (!Jieshu && x <= ParseInt(strEnds[1]))
                        {
                            int y = ParseInt(strHanGao[2]);
                            while (y <= ParseInt(strEnds[2]))
                            {
                                // ElementAt throws when x or y is past the table's last row or
                                // cell. The catch below turns that into a zero score.
                                TableRow CguiGe = c1.ElementAt<TableRow>(x - 1);
                                if (CguiGe == null)
                                {
                                    Jieshu = true;
                                    break;
                                }
                                IEnumerable<TableCell> CgleiMing = CguiGe.Elements<TableCell>();
                                if (CgleiMing == null || CgleiMing.Count() < 1)
                                {
                                    Jieshu = true;
                                    break;
                                }
                                TableCell CgleiMings = CgleiMing.ElementAt<TableCell>(y - 1);
                                if (CgleiMings == null)
                                {
                                    Jieshu = true;
                                    break;
                                }
                                string strMing = "";
                                string strWen = strNew1;
                                if (strWen == StringResources.Texts.e8Z2cyNK3(36908))
                                {
                                    strWen = StringResources.Texts.e8Z2cyNK3(43020);
                                    strMing = StringResources.Texts.e8Z2cyNK3(39204);
                                }
                                // When a second text is set, the cell must contain both texts.
                                // Each side is lower-cased and has the same resource text removed
                                // before the comparison.
                                if (strMing != "")
                                {
                                    Tifang = StringContains(ToLowerText(ReplaceText(GetInnerXml(CgleiMings), StringResources.Texts.e8Z2cyNK3(630), "")), ToLowerText(ReplaceText(strWen, StringResources.Texts.e8Z2cyNK3(630), "")))
                                        && StringContains(ToLowerText(ReplaceText(GetInnerXml(CgleiMings), StringResources.Texts.e8Z2cyNK3(630), "")), ToLowerText(ReplaceText(strMing, StringResources.Texts.e8Z2cyNK3(630), "")));
                                }
                                else
                                {
                                    Tifang = StringContains(ToLowerText(ReplaceText(GetInnerXml(CgleiMings), StringResources.Texts.e8Z2cyNK3(630), "")), ToLowerText(ReplaceText(strWen, StringResources.Texts.e8Z2cyNK3(630), "")));
                                }
                                if (!Tifang)
                                {
                                    Jieshu = true;
                                    break;
                                }
                                y++;
                            }
                            if (!Jieshu)
                            {
                                x++;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (Tifang == true)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
