/*
 * Holds one practice result as a plain mutable record of item name, system number, entry time and
 * score, with no checks on any value.
 */
using System;

namespace GalneRa
{
    class PracticeInfo
    {
        private string name;//练习系统项目名称 例如：亮与影
        private int systemNO;//练习系统编号
        private DateTime time;//练习成绩录入成绩的当前时间
        private double score;//练习系统成绩

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Exposes the systemNO field under the name NO.
        /// </summary>
        public int NO
        {
            get { return systemNO; }
            set { systemNO = value; }
        }
        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }
        public double Score
        {
            get { return score; }
            set { score = value; }
        }
    }
}
