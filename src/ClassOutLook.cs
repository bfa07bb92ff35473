/*
 * Grader of the simulated e-mail task. CheckOutLook reads the teacher
 * file (a List<ScorePoint> of Outlook_ScorePoint: [0] key, [1]-[2] expected values, [3] score,
 * [4] error hint) and keeps the result file. Each SendEmail_* / RecepEmail_* check finds the point by
 * its key, compares what FrmEmailMain and FrmWriteMail recorded (passed in from PublicCls) with the
 * expected values and returns the point's score; a failed point returns 0 and adds
 * "hint S608 expected value" as a line to the result file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GalneRa
{
    public class ClassOutLook
    {
        private List<ScorePoint> points = new List<ScorePoint>();
        private string strResult;

        public void CheckOutLook(string strTeacher, string strResult)
        {
            using (StreamReader reader = new StreamReader(strTeacher))
            {
                this.points = (List<ScorePoint>)new XmlSerializer(typeof(List<ScorePoint>)).Deserialize(reader);
            }
            this.strResult = strResult;
        }

        private static bool Same(string recorded, string expected)
        {
            return string.Equals(recorded, expected, StringComparison.OrdinalIgnoreCase);
        }

        private float Mark(string key, Func<ScorePoint, bool> passed)
        {
            ScorePoint point = this.points.Find(p => p[0] == key);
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

        // The mail was sent to [1].
        public float SendEmail_Address(string address, string key)
        {
            return Mark(key, p => Same(address, p[1]));
        }

        // A copy went to [1].
        public float SendEmail_Copysend(string address, string key)
        {
            return Mark(key, p => Same(address, p[1]));
        }

        // The sent mail's subject is [1].
        public float SendEmail_Theme(string theme, string key)
        {
            return Mark(key, p => Same(theme, p[1]));
        }

        // The sent mail's body holds [1].
        public float SendEmail_Content(string content, string key)
        {
            return Mark(key, p => content != null && content.IndexOf(p[1], StringComparison.OrdinalIgnoreCase) >= 0);
        }

        // One of the sent mail's attachments is [1].
        public float SendEmail_Annex(string annex1, string annex2, string annex3, string key)
        {
            return Mark(key, p => Same(annex1, p[1]) || Same(annex2, p[1]) || Same(annex3, p[1]));
        }

        // The file [1] was attached from a folder on the disk.
        public float RecepEmail_InstAnnex(string folder, string annex, string key)
        {
            return Mark(key, p => !string.IsNullOrEmpty(folder) && Same(annex, p[1]));
        }

        // The mail was received (send/receive was run).
        public float RecepEmail_SMTP(bool received, string key)
        {
            return Mark(key, p => received);
        }

        // The mail from [1] with subject [2] was opened.
        public float RecepEmail_Openread(string address, string theme, bool read, string key)
        {
            return Mark(key, p => read && Same(address, p[1]) && Same(theme, p[2]));
        }

        // The mail with subject [1] was forwarded to [2].
        public float RecepEmail_Forward(string theme, string address, string key)
        {
            return Mark(key, p => PublicCls.EmailForwardBoo && Same(theme, p[1]) && Same(address, p[2]));
        }

        // The attachment was saved as a file named [1] (folder and name are passed split).
        public float RecepEmail_DownAnnex(bool saved, string folder, string name, string key)
        {
            return Mark(key, p => saved && Same(Path.GetFileName(folder + name), p[1]) && File.Exists(folder + name));
        }

        // The file [1] is in the folder.
        public float RecepEmail_ContentFile(string folder, string key)
        {
            return Mark(key, p => File.Exists(Path.Combine(folder, p[1])));
        }

        // An encoding was chosen for the mail.
        public float Email_FormatCod(bool coded, string key)
        {
            return Mark(key, p => coded);
        }

        // A contact with address [1] (and name [2] when given) was added.
        public float RecepEmail_AddressBook(string name, string address, string group, string key)
        {
            return Mark(key, p => Same(address, p[1]) && (string.IsNullOrEmpty(p[2]) || Same(name, p[2])));
        }

        // The contact with address [1] is in the group [2].
        public float RecepEmail_AddressBookGroup(string name, string address, string group, string key)
        {
            return Mark(key, p => Same(address, p[1]) && Same(group, p[2]));
        }
    }
}
