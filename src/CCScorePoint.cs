/*
 * Groups a set of related string values (identifiers, a file name, a row range, six numbered
 * parameters, a score and two error texts) into one object. Each value is a read-write property
 * over a private field. Nothing here checks or converts input, so every value stays exactly the
 * string a caller assigned, and any value never set stays null.
 */
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Pictures;

namespace GalneRa
{
    /// <summary>
    /// The class carries data only, with no methods of its own, so callers fill it by setting
    /// properties one at a time after construction.
    /// </summary>
    public class CCScorePoint
    {
        #region 屬性

        /// <summary>
        /// 題組編號
        /// </summary>
        string topicID;

        public string TopicID
        {
            get { return topicID; }
            set { topicID = value; }
        }

        /// <summary>
        /// 子卷編號
        /// </summary>
        string subID;

        public string SubID
        {
            get { return subID; }
            set { subID = value; }
        }
        /// <summary>
        /// 檔案名稱
        /// </summary>
        string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// 筆數範圍
        /// </summary>
        string whereRows;

        /// <summary>
        /// Stored as free text, so nothing here checks its format or whether it describes a valid
        /// range.
        /// </summary>
        public string WhereRows
        {
            get { return whereRows; }
            set { whereRows = value; }
        }

        /// <summary>
        /// 參數1
        /// </summary>
        string para1;

        /// <summary>
        /// Para1 through Para6 are separate slots with identical plain accessors, so setting one
        /// never changes another.
        /// </summary>
        public string Para1
        {
            get { return para1; }
            set { para1 = value; }
        }
        /// <summary>
        /// 參數2
        /// </summary>
        string para2;

        public string Para2
        {
            get { return para2; }
            set { para2 = value; }
        }
        /// <summary>
        /// 參數3
        /// </summary>
        string para3;

        public string Para3
        {
            get { return para3; }
            set { para3 = value; }
        }
        /// <summary>
        /// 參數4
        /// </summary>
        string para4;

        public string Para4
        {
            get { return para4; }
            set { para4 = value; }
        }
        /// <summary>
        /// 參數5
        /// </summary>
        string para5;

        public string Para5
        {
            get { return para5; }
            set { para5 = value; }
        }
        /// <summary>
        /// 參數6
        /// </summary>
        string para6;

        public string Para6
        {
            get { return para6; }
            set { para6 = value; }
        }
        /// <summary>
        /// 試題配分
        /// </summary>
        string score;

        /// <summary>
        /// Kept as a string, so a value such as "2.5", an empty string or non-numeric text passes
        /// through unchanged, and any numeric meaning is left to the reader.
        /// </summary>
        public string Score
        {
            get { return score; }
            set { score = value; }
        }
        /// <summary>
        /// 錯誤訊息
        /// </summary>
        string errorMsg;

        /// <summary>
        /// The class never fills or clears either error property itself, so they change only when a
        /// caller assigns them.
        /// </summary>
        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        /// <summary>
        /// 錯誤訊息2
        /// </summary>
        string errorWhat;

        public string ErrorWhat
        {
            get { return errorWhat; }
            set { errorWhat = value; }
        }

        #endregion

        #region 建構
        /// <summary>
        /// Assigns no defaults, so every field starts as null.
        /// </summary>
        public CCScorePoint()
        {
        }
        #endregion
    }
}
