/*
 * Grades the basic-operation section: the files and folders the candidate makes, deletes or marks
 * in the student folder, against the teacher file (the XML of a List<ScorePoint>). Each point gives,
 * by position: [0] the check, [1] the path under the student folder, [2] the expected value,
 * [3] the marks and [4] the error hint (the five slots of Internet_ScorePoint). Checks: "Cunzai"
 * (the file or folder is there), "Shanchu" (it is gone), "Shuxing" (its attributes include [2],
 * e.g. "ReadOnly, Hidden"). Each failed point adds the line hint + separator (hidden string 608)
 * + path to the result file, which the score window splits into its error tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GalneRa
{
    public class ClassBase
    {
        public float CheckBase(string strStudent, string strTeacher, string strResult)
        {
            float fltScore = 0f;
            List<ScorePoint> points;
            if (File.Exists(strResult))
            {
                File.Delete(strResult);
            }
            using (FileStream fileStream = new FileStream(strTeacher, FileMode.Open, FileAccess.Read))
            {
                points = (List<ScorePoint>)new XmlSerializer(typeof(List<ScorePoint>)).Deserialize(fileStream);
            }
            foreach (ScorePoint point in points)
            {
                string path = Path.Combine(strStudent, point[1].Trim().TrimStart('\\', '/'));
                bool exists = File.Exists(path) || Directory.Exists(path);
                bool passed;
                switch (point[0])
                {
                    case "Cunzai": passed = exists; break;
                    case "Shanchu": passed = !exists; break;
                    case "Shuxing": passed = exists && new FileInfo(path).Attributes.HasFlag((FileAttributes)Enum.Parse(typeof(FileAttributes), point[2])); break;
                    default: continue;
                }
                if (passed)
                {
                    fltScore += Convert.ToSingle(point[3]);
                }
                else
                {
                    File.AppendAllText(strResult, point[4] + StringResources.Texts.e8Z2cyNK3(608) + point[1] + Environment.NewLine);
                }
            }
            return fltScore;
        }
    }
}
