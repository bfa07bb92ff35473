/*
 * Describes one spreadsheet grading point as eleven string fields that can be reached either
 * through named properties or through a numeric index from 0 to 10. The indexer maps each index to
 * a property in the order the fields are declared, so code can fill or read a point column by
 * column in a loop. Both accessors throw ArgumentOutOfRangeException for any other index. No value
 * is parsed or checked, and fields that are never set stay null.
 */
using System;

namespace GalneRa
{
    public class Excel_ScorePoint : ScorePoint
    {
        // 字段
        private string _Name;          // 竞赛活动逻辑名称
        private string _TableNo;       // 工作表名
        private string _StartCell;     // 起始单元格
        private string _EndCell;       // 结束单元格
        private string _Command;       // 得分点指令
        private string _Content_1;     // 内容1
        private string _Content_2;     // 内容2
        private string _Content_3;     // 内容3
        /// <summary>
        /// Stored as text rather than as a number, so any arithmetic on it needs a parse first.
        /// </summary>
        private string _ScoreValue;    // 评分点分值
        private string _ErrorHint;     // 差错代码
        private string _ErrorDescription; // 差错代码描述
        
        /// <summary>
        /// The index order matches the field order. A new field needs a case with the same number
        /// in both the get and the set switch, or indexed reads and writes will not match.
        /// </summary>
        public override string this[int index] //插入扣分所需要的属性
        {
            get
            {
                // For example, this[8] returns ScoreValue and this[10] returns ErrorDescription.
                switch (index)
                {
                    case 0: // COLUMN_NAME_Name
                        return Name;
                    case 1: // COLUMN_NAME_TableNo
                        return TableNo;
                    case 2: // COLUMN_NAME_StartCell
                        return StartCell;
                    case 3: // COLUMN_NAME_EndCell
                        return EndCell;
                    case 4: // COLUMN_NAME_Command
                        return Command;
                    case 5: // COLUMN_NAME_Content_1
                        return Content_1;
                    case 6: // COLUMN_NAME_Content_2
                        return Content_2;
                    case 7: // COLUMN_NAME_Content_3
                        return Content_3;
                    case 8: // COLUMN_NAME_ScoreValue
                        return ScoreValue;
                    case 9: // COLUMN_NAME_ErrorHint
                        return ErrorHint;
                    case 10: // COLUMN_NAME_ErrorDescription
                        return ErrorDescription;
                    default:
                        // Negative indices and any index from 11 upward end up here, so a loop
                        // over all fields must run from 0 through 10 inclusive.
                        throw new ArgumentOutOfRangeException("无匹配字段");
                }
            }
            // Writes go through the named properties rather than the fields. For example, this[8]
            // = "2" stores "2" in ScoreValue, and this[8] then returns that same string.
            set
            {
                switch (index)
                {
                    case 0: // COLUMN_NAME_Name
                        Name = value;
                        break;
                    case 1: // COLUMN_NAME_TableNo
                        TableNo = value;
                        break;
                    case 2: // COLUMN_NAME_StartCell
                        StartCell = value;
                        break;
                    case 3: // COLUMN_NAME_EndCell
                        EndCell = value;
                        break;
                    case 4: // COLUMN_NAME_Command
                        Command = value;
                        break;
                    case 5: // COLUMN_NAME_Content_1
                        Content_1 = value;
                        break;
                    case 6: // COLUMN_NAME_Content_2
                        Content_2 = value;
                        break;
                    case 7: // COLUMN_NAME_Content_3
                        Content_3 = value;
                        break;
                    case 8: // COLUMN_NAME_ScoreValue
                        ScoreValue = value;
                        break;
                    case 9: // COLUMN_NAME_ErrorHint
                        ErrorHint = value;
                        break;
                    case 10: // COLUMN_NAME_ErrorDescription
                        ErrorDescription = value;
                        break;
                    default:
                        // An unknown index on write throws before anything is stored, so the
                        // object is left unchanged.
                        throw new ArgumentOutOfRangeException("无匹配字段");
                }
            }
        }

        // 构造函数
        public Excel_ScorePoint()
        {

        }

        

        // 属性
        public string Name
        {
            // Plain pass-through accessors with no checks, so null and empty strings are stored as
            // given.
            get { return _Name; }
            set { _Name = value; }
        }

        public string TableNo
        {
            get { return _TableNo; }
            set { _TableNo = value; }
        }

        public string StartCell
        {
            get { return _StartCell; }
            set { _StartCell = value; }
        }

        public string EndCell
        {
            get { return _EndCell; }
            set { _EndCell = value; }
        }

        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        public string Content_1
        {
            get { return _Content_1; }
            set { _Content_1 = value; }
        }

        public string Content_2
        {
            get { return _Content_2; }
            set { _Content_2 = value; }
        }

        public string Content_3
        {
            get { return _Content_3; }
            set { _Content_3 = value; }
        }

        public string ScoreValue
        {
            get { return _ScoreValue; }
            set { _ScoreValue = value; }
        }

        public string ErrorHint
        {
            get { return _ErrorHint; }
            set { _ErrorHint = value; }
        }

        public string ErrorDescription
        {
            get { return _ErrorDescription; }
            set { _ErrorDescription = value; }
        }
    }
}
