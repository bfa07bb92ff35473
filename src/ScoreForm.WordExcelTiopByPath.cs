/*
 * Scores a student's Word or Excel work against teacher reference files and shows the result.
 * WordTiop and ExcelTiop each add a row to ListViewScore and delete leftover files at fixed paths
 * under GetStartupPath(). They then call CheckWordDocument or CheckExcelDocument once per part,
 * taking the number of parts from PublicCls.StrWordPathCount or PublicCls.StrExcelPathCount.
 * Student paths come from the shared strStudent field and teacher paths from the XML folder
 * argument, both built by appending Localization.Messages strings. The summed score is capped,
 * rounded to two decimals, stored in PublicCls, shown in label5 and passed to writeScoreToFile.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;


using System.Management;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        /// <summary>
        /// Sums up to four per-part checks into PublicCls.WordScore, where each part pairs a
        /// student file, a teacher file and an output path under the startup folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WordTiop(string Wrod_XMLPath)
        {
            // The sub-items below are added through Items[0], so they land on this new row only
            // when the list view held no rows before the call.
            this.ListViewScore.Items.Add(Localization.Messages.GetString(98514));
            this.ListViewScore.Items[0].SubItems.Add(Localization.Messages.GetString(45984) + PublicCls.WordID + Localization.Messages.GetString(100556));
            this.ListViewScore.Items[0].SubItems.Add(Localization.Messages.GetString(55656));
            // Both files are deleted before any check, so the output paths given to the first two
            // parts hold nothing from an earlier run; the output paths for parts three and four
            // are not cleared here.
            if (File.Exists(GetStartupPath() + Localization.Messages.GetString(111912)))
            {
                File.Delete(GetStartupPath() + Localization.Messages.GetString(111912));
            }
            if (File.Exists(GetStartupPath() + Localization.Messages.GetString(111960)))
            {
                File.Delete(GetStartupPath() + Localization.Messages.GetString(111960));
            }

            ClassWordXML ClassWordXML = new ClassWordXML();
            // A count outside 1 to 4 matches no branch, so WordScore keeps whatever value it
            // already had, and that value is still capped, displayed and written.
            int num = PublicCls.StrWordPathCount;
            if (num != 1)
            {
                if (num == 2)
                {
                    strTeacher = Wrod_XMLPath + Localization.Messages.GetString(112284);
                    strTeacher2 = Wrod_XMLPath + Localization.Messages.GetString(112368);
                    // The first call assigns and each later call adds, so the score is the plain
                    // sum of the parts.
                    PublicCls.WordScore = CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112394), strTeacher, GetStartupPath() + Localization.Messages.GetString(111912));
                    PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112424), strTeacher2, GetStartupPath() + Localization.Messages.GetString(111960));
                }
                else
                {
                    if (num == 3)
                    {
                        strTeacher = Wrod_XMLPath + Localization.Messages.GetString(112284);
                        strTeacher2 = Wrod_XMLPath + Localization.Messages.GetString(112368);
                        strTeacher3 = Wrod_XMLPath + Localization.Messages.GetString(112454);
                        PublicCls.WordScore = CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112394), strTeacher, GetStartupPath() + Localization.Messages.GetString(111912));
                        PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112424), strTeacher2, GetStartupPath() + Localization.Messages.GetString(111960));
                        PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112480), strTeacher3, GetStartupPath() + Localization.Messages.GetString(112510));
                    }
                    else
                    {
                        if (num == 4)
                        {
                            // For four parts the teacher files use different name suffixes from
                            // the one-to-three-part cases, while the student suffixes and output
                            // paths stay the same.
                            strTeacher = Wrod_XMLPath + Localization.Messages.GetString(114214);
                            strTeacher2 = Wrod_XMLPath + Localization.Messages.GetString(114242);
                            strTeacher3 = Wrod_XMLPath + Localization.Messages.GetString(114270);
                            strTeacher4 = Wrod_XMLPath + Localization.Messages.GetString(114298);
                            PublicCls.WordScore = CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112394), strTeacher, GetStartupPath() + Localization.Messages.GetString(111912));
                            PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112424), strTeacher2, GetStartupPath() + Localization.Messages.GetString(111960));
                            PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112480), strTeacher3, GetStartupPath() + Localization.Messages.GetString(112510));
                            PublicCls.WordScore += CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112584), strTeacher4, GetStartupPath() + Localization.Messages.GetString(112614));
                        }
                    }
                }
            }
            else
            {
                strTeacher = Wrod_XMLPath + Localization.Messages.GetString(112284);
                // With a single part, the student file is the first name if it exists; otherwise
                // the second name is passed on without its own existence check.
                if (File.Exists(strStudent + Localization.Messages.GetString(112310)))
                {
                    PublicCls.WordScore = CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112310), strTeacher, GetStartupPath() + Localization.Messages.GetString(111912));
                }
                else
                {
                    PublicCls.WordScore = CheckWordDocument(ClassWordXML, strStudent + Localization.Messages.GetString(112338), strTeacher, GetStartupPath() + Localization.Messages.GetString(111912));
                }
            }

            // Caps the stored total at 25, not only the displayed value; for example, parts
            // scoring 10, 9.5 and 8 sum to 27.5 and are stored as 25.
            if (PublicCls.WordScore > 25f)
            {
                PublicCls.WordScore = 25f;
            }

            // The same rounding to two decimals feeds the list view, the label and the file, so
            // all three show one value; for example, 7.123 becomes 7.12.
            this.ListViewScore.Items[0].SubItems.Add(((float)Math.Round(PublicCls.WordScore, 2)).ToString());
            label5.Text = Localization.Messages.GetString(114326) + ((float)Math.Round(PublicCls.WordScore, 2)).ToString() + Localization.Messages.GetString(113972);
            writeScoreToFile(((float)Math.Round(PublicCls.WordScore, 2)).ToString());
        }

        /// <summary>
        /// Scores one or two spreadsheet parts into PublicCls.ExcelScore, capped at 20, following
        /// the same row, cleanup and output steps as WordTiop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcelTiop(string Excel_XMLPath)
        {
            this.ListViewScore.Items.Add(Localization.Messages.GetString(98530));
            this.ListViewScore.Items[0].SubItems.Add(Localization.Messages.GetString(45984) + PublicCls.ExcelID + Localization.Messages.GetString(100556));
            this.ListViewScore.Items[0].SubItems.Add(Localization.Messages.GetString(28784));
            // Clears the output paths for both possible parts before any check runs.
            if (File.Exists(GetStartupPath() + Localization.Messages.GetString(112008)))
            {
                File.Delete(GetStartupPath() + Localization.Messages.GetString(112008));
            }
            if (File.Exists(GetStartupPath() + Localization.Messages.GetString(112058)))
            {
                File.Delete(GetStartupPath() + Localization.Messages.GetString(112058));
            }

            ClassExcelXML ClassExcelXML = new ClassExcelXML();
            string strManual = "";
            // The first part's student file falls back to a second name when the first is absent;
            // the second part's student path has no such fallback.
            if (File.Exists(strStudent + Localization.Messages.GetString(112662)))
            {
                strManual = strStudent + Localization.Messages.GetString(112662);
            }
            else
            {
                strManual = strStudent + Localization.Messages.GetString(112692);
            }

            int num = PublicCls.StrExcelPathCount;
            // Only counts 1 and 2 are handled; for any other count no score sub-item is added to
            // the row, yet label5 and writeScoreToFile still receive the existing ExcelScore.
            if (num == 1)
            {
                strTeacher = Excel_XMLPath + Localization.Messages.GetString(112718);
                PublicCls.ExcelScore = CheckExcelDocument(ClassExcelXML, strManual, strTeacher, GetStartupPath() + Localization.Messages.GetString(112008));
                if (PublicCls.ExcelScore > 20f)
                {
                    PublicCls.ExcelScore = 20f;
                }
                this.ListViewScore.Items[0].SubItems.Add(((float)Math.Round(PublicCls.ExcelScore, 2)).ToString());
            }
            else if (num == 2)
            {
                strTeacher = Excel_XMLPath + Localization.Messages.GetString(112718);
                strTeacher2 = Excel_XMLPath + Localization.Messages.GetString(112746);
                PublicCls.ExcelScore = CheckExcelDocument(ClassExcelXML, strManual, strTeacher, GetStartupPath() + Localization.Messages.GetString(112008));
                PublicCls.ExcelScore += CheckExcelDocument(ClassExcelXML, strStudent + Localization.Messages.GetString(112774), strTeacher2, GetStartupPath() + Localization.Messages.GetString(112058));
                // The cap is applied after summing both parts, so parts of 12 and 11 give 23,
                // which is stored as 20.
                if (PublicCls.ExcelScore > 20f)
                {
                    PublicCls.ExcelScore = 20f;
                }
                this.ListViewScore.Items[0].SubItems.Add(((float)Math.Round(PublicCls.ExcelScore, 2)).ToString());
            }

            // Runs whichever branch was taken, after any capped value has been stored, so the
            // label and file match PublicCls.ExcelScore.
            label5.Text = Localization.Messages.GetString(114358) + ((float)Math.Round(PublicCls.ExcelScore, 2)).ToString() + Localization.Messages.GetString(113972);
            writeScoreToFile(((float)Math.Round(PublicCls.ExcelScore, 2)).ToString());
        }
    }
}
