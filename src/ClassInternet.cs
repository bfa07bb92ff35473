/*
 * Grader of the simulated-browser task. CheckInternet reads the
 * teacher file (a List<ScorePoint> of Internet_ScorePoint: [0] key, [1]-[2] expected values,
 * [3] score, [4] error hint) and keeps the result file. Each WebPage_* check finds the point by its
 * key, compares what FrmPelteTiaIEMain recorded (passed in from PublicCls) with the expected values
 * and returns the point's score; a failed point returns 0 and adds "hint S608 expected value" as a
 * line to the result file, which ScoreForm shows in its error tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GalneRa
{
    public class ClassInternet
    {
        private List<ScorePoint> points = new List<ScorePoint>();
        private string strResult;

        public void CheckInternet(string strTeacher, string strResult)
        {
            using (StreamReader reader = new StreamReader(strTeacher))
            {
                this.points = (List<ScorePoint>)new XmlSerializer(typeof(List<ScorePoint>)).Deserialize(reader);
            }
            this.strResult = strResult;
        }

        private ScorePoint Point(string key)
        {
            return this.points.Find(p => p[0] == key);
        }

        internal static bool Same(string recorded, string expected)
        {
            return string.Equals(recorded, expected, StringComparison.OrdinalIgnoreCase);
        }

        internal float Mark(string key, Func<ScorePoint, bool> passed)
        {
            ScorePoint point = Point(key);
            if (point == null)
            {
                return 0f;
            }
            if (passed(point))
            {
                return Convert.ToSingle(point[3]);
            }
            File.AppendAllText(this.strResult, point[4] + StringResources.Texts.GetString(608) + point[1] + Environment.NewLine);
            return 0f;
        }

        // The file named [1] is in the folder.
        private static bool Saved(string folder, string name)
        {
            return !string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, name));
        }

        // The address opened is [1].
        public float WebPage_Brows(string webAddress, string key)
        {
            return Mark(key, p => Same(webAddress, p[1]));
        }

        // The text [2] was looked for on the page [1].
        public float WebPage_Find(string findName, string findKey, string keyword, string key)
        {
            return Mark(key, p => Same(findName, p[1]) && Same(findKey, p[2]));
        }

        // The word searched for is [1].
        public float WebPage_MainFind(string openName, string keyword, string key)
        {
            return Mark(key, p => Same(keyword, p[1]));
        }

        // The page was saved under the name [1] into the folder openName.
        public float WebPage_Save(string openName, string saveName, string keyword, string key)
        {
            return Mark(key, p => Same(saveName, p[1]) && Saved(openName, saveName));
        }

        public float WebPage_SaveContent(string openName, string saveName, string keyword, string key)
        {
            return WebPage_Save(openName, saveName, keyword, key);
        }

        public float WebPage_SaveCotePic(string openName, string saveName, string keyword, string key)
        {
            return WebPage_Save(openName, saveName, keyword, key);
        }

        public float WebPage_SaveContentPic(string openName, string saveName, string keyword, string key)
        {
            return WebPage_Save(openName, saveName, keyword, key);
        }

        // The favourite (Internet shortcut file) [1] is in the folder openName.
        public float WebPage_KJFS(string openName, string saveName, string keyword, string key)
        {
            return Mark(key, p => Saved(openName, p[1]));
        }

        // The saved file [1] is in the folder and not empty.
        public float WebPage_SaveFileSize(string openName, string saveName, string keyword, string key)
        {
            return Mark(key, p => Saved(openName, p[1]) && new FileInfo(Path.Combine(openName, p[1])).Length > 0);
        }
    }
}
