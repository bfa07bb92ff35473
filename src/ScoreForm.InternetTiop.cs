/*
 * Scores the web-browsing and e-mail parts of the work by reading two scoring-point lists from the
 * application folder and summing what each matching check returns. Two kinds of state are shared
 * with other code: the PublicCls static fields, which hold both the student's recorded answers and
 * the running total PublicCls.IntScore, and the form fields strTeacher, strTeacher2,
 * ls_InternetScorePoint and ls_outlookScorePoint. The web section always runs before the mail
 * section. Both add into the same total, which is capped only once at the end, then written to
 * ListViewScore and label5 and passed to writeScoreToFile.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using GalneRa.Properties;
using System.IO;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace GalneRa
{
    public partial class ScoreForm : Form
    {

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always runs as its own call.
        /// The method fills one result row in ListViewScore in three steps: its first two columns
        /// are written before any checking, and the score column only after both sections have been
        /// summed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InternetTiop()
        {
            // When this check is false the method returns at once, leaving the list, the labels
            // and PublicCls.IntScore untouched.
            if (StringResources.Texts.ee2RJTFW8(608) == false)
            {
                return;
            }
            // The sub-items below are attached to Items[0], which is the row added here only when
            // ListViewScore was empty beforehand.
            ListViewScore.Items.Add(StringResources.Texts.e8Z2cyNK3(94014));
            // The second column is a fixed message with PublicCls.PublicTopicID placed inside it.
            ListViewScore.Items[0].SubItems.Add("因正在连接" + PublicCls.PublicTopicID + "互动学习网,无法获得");
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(20498));

            // These two output paths are passed to CheckInternet2 and CheckOutlook below, so any
            // file left at them from an earlier run is deleted first.
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97408)) == true)
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97408));
            }
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97462)) == true)
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97462));
            }
            // The two paths are kept in form fields, not locals, and are read again further down
            // by File.Exists and deSerializeScorePoint.
            strTeacher = Application.StartupPath + StringResources.Texts.e8Z2cyNK3(98018);
            strTeacher2 = Application.StartupPath + StringResources.Texts.e8Z2cyNK3(98060);

            ClassInternet internet = new ClassInternet();
            ClassOutLook outLook = new ClassOutLook();

            // If the first scoring file is absent, the whole web section is skipped and adds
            // nothing to the total.
            if (File.Exists(strTeacher) == true)
            {
                // CheckInternet2 is called before the points are deserialized, so the same scoring
                // file is used for both steps.
                CheckInternet2(internet, strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97408));
                ls_InternetScorePoint = deSerializeScorePoint(strTeacher);
                // The loop variable's declared type makes foreach cast each element of
                // ls_InternetScorePoint to Internet_ScorePoint.
                foreach (Internet_ScorePoint scorePoint in ls_InternetScorePoint)
                {
                    // Each point's WebAddress value decides which check runs. Empty values are
                    // skipped, and a value matching none of the branches adds nothing.
                    string webAddress = scorePoint.WebAddress.ToString();
                    if (webAddress.Length > 0)
                    {
                        if (webAddress == StringResources.Texts.e8Z2cyNK3(98100))
                        {
                            // Each branch adds the return value of one check to
                            // PublicCls.IntScore. The method never resets that total, so it adds
                            // to whatever value the field already held.
                            PublicCls.IntScore = PublicCls.IntScore + WebPageBrowse(internet, PublicCls.WebAddess, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98130))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + WebPageFind(internet, PublicCls.WebFindName, PublicCls.WebFindKey, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98158))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSave(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98186))
                        {
                            // WebOpenName becomes the first two characters of the startup path
                            // plus a fixed resource string; for example, "D:\Exam\bin" gives "D:".
                            // This stays in PublicCls after the branch, so later checks that read
                            // WebOpenName see it.
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveContent(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98228))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveContent(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98272))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveContent(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98316))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveCotePic(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98358))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveContentPic(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98406))
                        {
                            // Unlike the branches around it, this one does not reset WebOpenName.
                            // It therefore uses either an earlier branch's value or the original
                            // one, depending on the order of points in the file.
                            PublicCls.IntScore = PublicCls.IntScore + WebPageMainFind(internet, PublicCls.WebOpenName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98442))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSecondaryCheck(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98470))
                        {
                            PublicCls.WebOpenName = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + WebPageSaveFileSize(internet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, webAddress);
                        }
                    }
                }
            }

            // The mail section follows the same pattern with the second scoring file. If that file
            // is absent, the section adds nothing.
            if (File.Exists(strTeacher2) == true)
            {
                CheckOutlook(outLook, strTeacher2, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97462));
                // The same deSerializeScorePoint serves both files, and here each element is cast
                // to Outlook_ScorePoint by the loop.
                ls_outlookScorePoint = deSerializeScorePoint(strTeacher2);
                foreach (Outlook_ScorePoint scorePoint in ls_outlookScorePoint)
                {
                    string webAddress = scorePoint.WebAddress.ToString();
                    if (webAddress.Length > 0)
                    {
                        if (webAddress == StringResources.Texts.e8Z2cyNK3(98514))
                        {
                            // This path is built the same way as WebOpenName but kept in a local,
                            // so PublicCls is not changed here.
                            string contentFile = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailContentFile(outLook, contentFile, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98562))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + SendEmailAddress(outLook, PublicCls.EmailSAde, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98600))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + SendEmailCopy(outLook, PublicCls.EmailCAde, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98640))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + SendEmailTheme(outLook, PublicCls.EmailRTheme, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98674))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + SendEmailContent(outLook, PublicCls.EmailRCon, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98712))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + SendEmailAnnex(outLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName2, PublicCls.EmailRAnName3, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98746))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailSmtp(outLook, PublicCls.IntEmailSend, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98780))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailOpenRead(outLook, PublicCls.StrEmailRAde, PublicCls.StrEmailRTheme, PublicCls.EmailFRBoo, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98822))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailForward(outLook, PublicCls.StrEmailRTheme, PublicCls.EmailSAde, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98862))
                        {
                            // When EmailRAnName is empty, that empty value is passed twice.
                            // Otherwise EmailRAnName1 is cut at the exam folder's length (the
                            // drive plus resource 54192); a shorter value makes Substring throw
                            // ArgumentOutOfRangeException and the rest of the method does not run.
                            if (PublicCls.EmailRAnName == "")
                            {
                                PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailInstAnnex(outLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName, webAddress);
                            }
                            else
                            {
                                PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailInstAnnex(outLook, PublicCls.EmailRAnName1.Substring(0, (Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192)).Length), PublicCls.EmailRAnName, webAddress);
                            }
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98906))
                        {
                            string annexPath = Application.StartupPath.Substring(0, 2) + StringResources.Texts.e8Z2cyNK3(54192);
                            // When StrEmailAnnAde is empty, the drive-based path and the empty
                            // value are passed instead of the split.
                            if (PublicCls.StrEmailAnnAde == "")
                            {
                                PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailDownAnnex(outLook, PublicCls.StrEmailAnnBoo, annexPath, PublicCls.StrEmailAnnAde, webAddress);
                            }
                            else
                            {
                                // StrEmailAnnAde is split at the length of annexPath, the exam
                                // folder: the folder part goes as one argument and the remainder as
                                // the next. A value shorter than the folder makes Substring throw.
                                PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailDownAnnex(outLook, PublicCls.StrEmailAnnBoo, PublicCls.StrEmailAnnAde.Substring(0, annexPath.Length), PublicCls.StrEmailAnnAde.Substring(annexPath.Length, PublicCls.StrEmailAnnAde.Length - annexPath.Length), webAddress);
                            }
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98950))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + EmailFormatCode(outLook, PublicCls.StrEmailCoding, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(98984))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailAddressBook(outLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, webAddress);
                        }
                        else if (webAddress == StringResources.Texts.e8Z2cyNK3(99032))
                        {
                            PublicCls.IntScore = PublicCls.IntScore + ReceiveEmailAddressBookGroup(outLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, webAddress);
                        }
                    }
                }
            }

            // Only an upper bound is applied, once, after both sections: a sum of 12 becomes 10,
            // while 7 stays 7. The total has no lower bound.
            if (PublicCls.IntScore > 10)
            {
                PublicCls.IntScore = 10;
            }
            // The capped total becomes the row's third sub-item, placed after the two columns
            // written before checking.
            ListViewScore.Items[0].SubItems.Add(PublicCls.IntScore.ToString());
            // label5 shows the same capped total inside a fixed message.
            label5.Text = "*** 依目前您計算机安装状况,经验值需再累积 " + PublicCls.IntScore + " 点,才能获得荣誉学生证 ***";
            // The saved value is the capped one, so it matches what the list and label show.
            writeScoreToFile(PublicCls.IntScore);
        }
    }
}
