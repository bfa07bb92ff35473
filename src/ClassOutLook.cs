/*
 * Grader of the simulated e-mail task. CheckOutLook reads the teacher file (a List<ScorePoint> of
 * Outlook_ScorePoint: [0] key, [1]-[2] expected values, [3] score, [4] error hint) through a
 * ClassInternet, which keeps the points and the result file. Each SendEmail_* / RecepEmail_* check
 * compares what FrmEmailMain and FrmWriteMail recorded (passed in from PublicCls) with the expected
 * values and scores the point with ClassInternet.Mark: the point's score, or 0 and
 * "hint S608 expected value" as a line in the result file.
 */
using System;
using System.IO;

namespace GalneRa
{
    public class ClassOutLook
    {
        private readonly ClassInternet grader = new ClassInternet();

        public void CheckOutLook(string strTeacher, string strResult)
        {
            this.grader.CheckInternet(strTeacher, strResult);
        }

        // The mail was sent to [1].
        public float SendEmail_Address(string address, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(address, p[1]));
        }

        // A copy went to [1].
        public float SendEmail_Copysend(string address, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(address, p[1]));
        }

        // The sent mail's subject is [1].
        public float SendEmail_Theme(string theme, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(theme, p[1]));
        }

        // The sent mail's body holds [1].
        public float SendEmail_Content(string content, string key)
        {
            return this.grader.Mark(key, p => content != null && content.IndexOf(p[1], StringComparison.OrdinalIgnoreCase) >= 0);
        }

        // One of the sent mail's attachments is [1].
        public float SendEmail_Annex(string annex1, string annex2, string annex3, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(annex1, p[1]) || ClassInternet.Same(annex2, p[1]) || ClassInternet.Same(annex3, p[1]));
        }

        // The file [1] was attached from a folder on the disk.
        public float RecepEmail_InstAnnex(string folder, string annex, string key)
        {
            return this.grader.Mark(key, p => !string.IsNullOrEmpty(folder) && ClassInternet.Same(annex, p[1]));
        }

        // The mail was received (send/receive was run).
        public float RecepEmail_SMTP(bool received, string key)
        {
            return this.grader.Mark(key, p => received);
        }

        // The mail from [1] with subject [2] was opened.
        public float RecepEmail_Openread(string address, string theme, bool read, string key)
        {
            return this.grader.Mark(key, p => read && ClassInternet.Same(address, p[1]) && ClassInternet.Same(theme, p[2]));
        }

        // The mail with subject [1] was forwarded to [2].
        public float RecepEmail_Forward(string theme, string address, string key)
        {
            return this.grader.Mark(key, p => PublicCls.EmailForwardBoo && ClassInternet.Same(theme, p[1]) && ClassInternet.Same(address, p[2]));
        }

        // The attachment was saved as a file named [1] (folder and name are passed split).
        public float RecepEmail_DownAnnex(bool saved, string folder, string name, string key)
        {
            return this.grader.Mark(key, p => saved && ClassInternet.Same(Path.GetFileName(folder + name), p[1]) && File.Exists(folder + name));
        }

        // The file [1] is in the folder.
        public float RecepEmail_ContentFile(string folder, string key)
        {
            return this.grader.Mark(key, p => File.Exists(Path.Combine(folder, p[1])));
        }

        // An encoding was chosen for the mail.
        public float Email_FormatCod(bool coded, string key)
        {
            return this.grader.Mark(key, p => coded);
        }

        // A contact with address [1] (and name [2] when given) was added.
        public float RecepEmail_AddressBook(string name, string address, string group, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(address, p[1]) && (string.IsNullOrEmpty(p[2]) || ClassInternet.Same(name, p[2])));
        }

        // The contact with address [1] is in the group [2].
        public float RecepEmail_AddressBookGroup(string name, string address, string group, string key)
        {
            return this.grader.Mark(key, p => ClassInternet.Same(address, p[1]) && ClassInternet.Same(group, p[2]));
        }
    }
}
