/*
 * Scores table-formatting answers in a candidate's Word document against one scoring rule. Both
 * checks call getruler on the rule, split the start and end strings on hyphens into table, row and
 * column numbers, reject ranges whose end comes before their start, and then walk every cell in
 * that rectangle of each table in the range. A bad range, a missing table, a failed cell or a COM
 * error logs strBackError and strError through WriteError and gives zero. Only a range where every
 * cell passes gives fltScor.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using GalneRa;


namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor when every cell in the range matches the vertical alignment chosen for
        /// the mode, otherwise zero. A null rule is rejected before getruler(r) runs, and the range
        /// and mode fields are read only after that call.
        /// </summary>
        float Biaoge_Chuizhidq(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            // Word's Tables collection is 1-based, so a document with no tables cannot satisfy any
            // range.
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            char[] spilitchar = { '-' };
            // Example: start 1-2-1 and end 1-3-2 give table 1, rows 2 to 3 and columns 1 to 2,
            // four cells in all.
            string[] str = strStar.ToString().Split(spilitchar);//strar例如“1-2-1”，代表表-行-列
            string[] str10 = strEnd.ToString().Split(spilitchar);

            if ((string)strNew1 == "1" || (string)strNew1 == "1.1" || (string)strNew1 == "1.2")
            {
                // Both ends need exactly three parts. The Convert.ToInt32 calls below run outside
                // the try block, so a non-numeric part throws to the caller instead of scoring
                // zero.
                if (str.Length != 3 || str10.Length != 3)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Each part is compared on its own, so end 1-1-3 against start 1-2-1 is rejected
                // because its row is smaller, even though its column is larger.
                if (Convert.ToInt32(str10[0]) < Convert.ToInt32(str[0]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToInt32(str10[1]) < Convert.ToInt32(str[1]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToInt32(str10[2]) < Convert.ToInt32(str[2]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                bool bjy = true;    //标志所选单元格是否全部符合要求
                string getstr;   //要求的垂直对齐方式
                if ((string)strNew1 == "1") getstr = "wdCellAlignVerticalTop";
                else if ((string)strNew1 == "1.1") getstr = "wdCellAlignVerticalCenter";
                else getstr = "wdCellAlignVerticalBottom";
                if (getstr != "")
                {
                    try
                    {
                        for (int i1 = Convert.ToInt32(str[0]); i1 <= Convert.ToInt32(str10[0]); i1++)    //表格循环
                        {
                            for (int r1 = Convert.ToInt32(str[1]); r1 <= Convert.ToInt32(str10[1]); r1++)     //表行循环
                            {
                                int yy = Convert.ToInt32(str[2]);
                                // The break leaves only this column loop. The row and table loops
                                // keep going, but bjy stays false, so the result is still zero.
                                while (yy <= Convert.ToInt32(str10[2]))     //yy为表格内列循环
                                {
                                    // A row or column past the table's size, or a table number
                                    // above doc.Tables.Count, makes the interop call throw, and
                                    // the catch turns that into zero.
                                    WdCellVerticalAlignment ff = doc.Tables[i1].Cell(r1, yy).VerticalAlignment;
                                    if (ff.ToString() != getstr)
                                    { bjy = false; break; }
                                    yy++;
                                }
                            }
                        }
                        if (bjy)
                        {
                            return fltScor;
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    catch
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
            }
            else WriteError((string)strBackError, (string)strError);

            return 0;
        }

        /// <summary>
        /// Returns fltScor when no cell in the range fails the bold/italic test chosen by strNew1.
        /// It checks the range exactly as the alignment check does, but for every mode, and an
        /// empty mode scores zero.
        /// </summary>
        float Biaoge_WenZhizx(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            char[] spilitchar = { '-' };
            string[] str = strStar.ToString().Split(spilitchar);//strar例如“1-2-1”，代表表-行-列
            string[] str1 = strEnd.ToString().Split(spilitchar);

            if (str.Length != 3 || str1.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(str1[0]) < Convert.ToInt32(str[0]))
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (Convert.ToInt32(str1[1]) < Convert.ToInt32(str[1]))
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (Convert.ToInt32(str1[2]) < Convert.ToInt32(str[2]))
            { WriteError((string)strBackError, (string)strError); return 0; }

            if (strNew1.ToString() != "")
            {
                try
                {
                    for (int i = Convert.ToInt32(str[0]); i <= Convert.ToInt32(str1[0]); i++)    //表格循环
                    {
                        for (int r1 = Convert.ToInt32(str[1]); r1 <= Convert.ToInt32(str1[1]); r1++)     //表行循环
                        {
                            for (int y = Convert.ToInt32(str[2]); y <= Convert.ToInt32(str1[2]); y++)    //表列循环
                            {
                                // A nonempty mode that matches no branch tests nothing, so every
                                // cell passes and the method returns fltScor.
                                string x = strNew1.ToString();
                                if (x == "字形1")
                                {
                                    // Mode 字形1 fails a cell when either Bold or Italic is
                                    // nonzero, so only a cell with both flags at zero passes.
                                    if (doc.Tables[i].Cell(r1, y).Range.Font.Bold != 0 || doc.Tables[i].Cell(r1, y).Range.Font.Italic != 0)
                                    { WriteError((string)strBackError, (string)strError); return 0; }
                                }
                                else if (x == "字形2")
                                {
                                    // The other modes fail a cell when the tested flag is zero or
                                    // positive, so only negative values let it pass. Mode 字形4
                                    // fails a cell when either flag is zero or positive.
                                    if (doc.Tables[i].Cell(r1, y).Range.Font.Italic >= 0)
                                    { WriteError((string)strBackError, (string)strError); return 0; }
                                }
                                else if (x == "字形3")
                                {
                                    if (doc.Tables[i].Cell(r1, y).Range.Font.Bold >= 0)
                                    { WriteError((string)strBackError, (string)strError); return 0; }
                                }
                                else if (x == "字形4")
                                {
                                    if (doc.Tables[i].Cell(r1, y).Range.Font.Bold >= 0 || doc.Tables[i].Cell(r1, y).Range.Font.Italic >= 0)
                                    { WriteError((string)strBackError, (string)strError); return 0; }
                                }
                            }
                        }
                    }

                    // Reached only after every cell has passed, since a failing cell returns from
                    // inside the loops.
                    return fltScor;
                }
                catch
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }

            // Reached only when strNew1 is empty.
            WriteError((string)strBackError, (string)strError);

            return 0;
        }
    }
}
