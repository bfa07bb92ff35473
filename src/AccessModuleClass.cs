/*
 * Grades a program's output file against up to four expected answers and stores the resulting
 * score in PublicCls.PubCXSJScore. CC_PF tries Para1 to Para4 in order, and the first alternative
 * that yields a score returns true. When Para6 is set, it first reads a source file named by Para5
 * and fails if HasFlaggedSetting finds the Para6 setting marked there. It then scores either line
 * by line for partial credit or by the first output line. Without Para6, it looks for the expected
 * text inside the output joined by JoinOutput, and Clean normalizes both sides of every
 * comparison.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GalneRa
{
    internal class AccessModuleClass
    {

        public static object LabTimeInt = "";
        public static int PublicMode1 = 0;
        public static uint PublicuiCHCount = 0u;

        /// <summary>
        /// Passes every argument unchanged to CC_PF and returns its result.
        /// </summary>
        public static bool AccessDisp(object FileName, int WhereRows, object Para1, object Para2, object Para3, object Para4, object Para5, object Para6, int Score,
    object ErrorMsg, object ErrorWhat)
        {
            return CC_PF(FileName, WhereRows, Para1, Para2, Para3, Para4, Para5, Para6,
                    Score, ErrorMsg, ErrorWhat);
        }


        /// <summary>
        /// Only reports whether a file exists at the given path.
        /// </summary>
        public static bool Access_CreateDB(object DBDir)
        {
            return File.Exists((string)DBDir);
        }


        /// <summary>
        /// WhereRows selects the mode: 0 joins all output lines, 1 uses a single line, and 2 or
        /// more counts per-line matches out of WhereRows. Score is the full mark.
        /// </summary>
        public static bool CC_PF(object FileName, int WhereRows, object Para1, object Para2, object Para3, object Para4, object Para5, object Para6,
            int Score, object ErrorMsg, object ErrorWhatD)
        {
            string[] outputLines;
            int correct = 0;
            string text = "";

            // A missing output file fails without touching PubCXSJScore.
            if (!File.Exists((string)FileName))
            {
                return false;
            }
            outputLines = File.ReadAllLines((string)FileName, Encoding.Default);

            // An empty alternative is skipped and the next one is tried.
            if ((string)Para1 != "")
            {
                if ((string)Para6 != "")
                {
                    // text is not cleared before this append, so it still holds whatever an
                    // earlier step left in it.
                    text += ReadSource(Para5);
                    // A flagged setting ends grading at once, and the later alternatives are not
                    // tried.
                    if (HasFlaggedSetting(text, Para6))
                    {
                        return false;
                    }
                    if (WhereRows >= 2)
                    {
                        // Each MatchLine call removes the first segment from Para1, so line r is
                        // compared with the r-th segment of the expected answer.
                        for (int r = 0; r < outputLines.Length; r++)
                        {
                            if (MatchLine(outputLines[r], ref Para1))
                            {
                                correct++;
                            }
                        }
                        // The score is scaled by matched lines over WhereRows, not over the file's
                        // line count. For example, 2 of 3 lines with Score 10 gives 6.67, which
                        // rounds to 7; 1 of 4 gives 2.5, and Convert.ToInt32 rounds that to even,
                        // giving 2.
                        PublicCls.PubCXSJScore = Convert.ToInt32(Convert.ToDouble(correct) / Convert.ToDouble(WhereRows) * Score);
                        return true;
                    }
                    // A miss here falls through to the next alternative.
                    if (FirstLineMatches(outputLines, Para1))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
                else
                {
                    // A substring test, so extra text around the expected answer still earns full
                    // marks.
                    text = JoinOutput(outputLines, WhereRows);
                    if (text.Contains(Clean(Para1)))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
            }

            if ((string)Para2 != "")
            {
                if ((string)Para6 != "")
                {
                    text += ReadSource(Para5);
                    if (HasFlaggedSetting(text, Para6))
                    {
                        return false;
                    }
                    if (WhereRows >= 2)
                    {
                        // The earlier blocks either returned or left correct untouched, so
                        // counting starts from 0 here too.
                        for (int by = 0; by < outputLines.Length; by++)
                        {
                            if (MatchLine(outputLines[by], ref Para2))
                            {
                                correct++;
                            }
                        }
                        PublicCls.PubCXSJScore = Convert.ToInt32(Convert.ToDouble(correct) / Convert.ToDouble(WhereRows) * Score);
                        return true;
                    }
                    if (FirstLineMatches(outputLines, Para2))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
                else
                {
                    text = JoinOutput(outputLines, WhereRows);
                    if (text.Contains(Clean(Para2)))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
            }

            if ((string)Para3 != "")
            {
                if ((string)Para6 != "")
                {
                    text += ReadSource(Para5);
                    if (HasFlaggedSetting(text, Para6))
                    {
                        return false;
                    }
                    // Clears the source text after the flag check, before this alternative's
                    // scoring.
                    text = "";
                    if (WhereRows >= 2)
                    {
                        for (int cx = 0; cx < outputLines.Length; cx++)
                        {
                            if (MatchLine(outputLines[cx], ref Para3))
                            {
                                correct++;
                            }
                        }
                        PublicCls.PubCXSJScore = Convert.ToInt32(Convert.ToDouble(correct) / Convert.ToDouble(WhereRows) * Score);
                        return true;
                    }
                    if (FirstLineMatches(outputLines, Para3))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
                else
                {
                    text = JoinOutput(outputLines, WhereRows);
                    if (text.Contains(Clean(Para3)))
                    {
                        PublicCls.PubCXSJScore = Score;
                        return true;
                    }
                }
            }

            // Para4 is the last alternative, so each failing path here returns false.
            if ((string)Para4 == "")
            {
                return false;
            }
            if ((string)Para6 != "")
            {
                text += ReadSource(Para5);
                if (HasFlaggedSetting(text, Para6))
                {
                    return false;
                }
                text = "";
                if (WhereRows >= 2)
                {
                    for (int da = 0; da < outputLines.Length; da++)
                    {
                        if (MatchLine(outputLines[da], ref Para4))
                        {
                            correct++;
                        }
                    }
                    PublicCls.PubCXSJScore = Convert.ToInt32(Convert.ToDouble(correct) / Convert.ToDouble(WhereRows) * Score);
                    return true;
                }
                if (!FirstLineMatches(outputLines, Para4))
                {
                    return false;
                }
                PublicCls.PubCXSJScore = Score;
                return true;
            }
            text = JoinOutput(outputLines, WhereRows);
            if (!text.Contains(Clean(Para4)))
            {
                return false;
            }
            PublicCls.PubCXSJScore = Score;
            return true;
        }

        /// <summary>
        /// Looks up a string by numeric id. All separators and markers below come from here.
        /// </summary>
        private static string Text(int id)
        {
            return e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(id);
        }

        /// <summary>
        /// Removes six looked-up strings from the value, and every comparison runs both sides
        /// through this.
        /// </summary>
        private static string Clean(object value)
        {
            return ((string)value).Replace(Text(26), "").Replace(Text(32), "").Replace(Text(40), "").Replace(Text(46), "").Replace(Text(52), "").Replace(Text(58), "");
        }

        /// <summary>
        /// Like Clean, except that Text(32) is left in, so the expected side keeps it.
        /// </summary>
        private static string CleanExpected(object value)
        {
            return ((string)value).Replace(Text(26), "").Replace(Text(40), "").Replace(Text(46), "").Replace(Text(52), "").Replace(Text(58), "");
        }

        private static bool FirstLineMatches(string[] outputLines, object expected)
        {
            // An empty output file never matches.
            return outputLines.Length > 0 && Clean(outputLines[0]) == Clean(expected);
        }

        private static bool MatchLine(string line, ref object expected)
        {
            string list = (string)expected;
            // When Text(52) is found, the text before it is compared, and expected keeps only what
            // follows one character past its start. Once no occurrence remains, every further line
            // is compared with the whole remainder.
            int index = list.IndexOf(Text(52));
            if (index >= 0)
            {
                bool matched = Clean(line) == CleanExpected(list.Substring(0, index));
                expected = list.Substring(index + 1, list.Length - index - 1);
                return matched;
            }
            return Clean(line) == CleanExpected(list);
        }

        private static string JoinOutput(string[] outputLines, int WhereRows)
        {
            // WhereRows is a 1-based line number here. A line past the end yields an empty string,
            // which Contains matches only when the cleaned expected text is also empty.
            if (WhereRows != 0)
            {
                if (WhereRows > outputLines.Length)
                {
                    return "";
                }
                return Clean(outputLines[WhereRows - 1].Trim());
            }
            string text = "";
            // Lines are trimmed, cleaned and concatenated with no separator between them.
            for (int s = 0; s <= outputLines.Length - 1; s++)
            {
                text += Clean(outputLines[s].Trim());
            }
            return text;
        }

        private static string ReadSource(object Para5)
        {
            // The path begins with the first character of the application's startup path, followed
            // by the test id and Para5 between looked-up pieces.
            string path = Application.StartupPath.Substring(0, 1) + Text(0) + PublicCls.TestID + Text(20) + (string)Para5;
            string[] sourceLines = File.ReadAllLines(path, Encoding.Default);
            string text = "";
            for (int o = 0; o < sourceLines.Length; o++)
            {
                // Lowercased so that the lowercased key in HasFlaggedSetting can match it.
                text += Clean(sourceLines[o].Trim()).ToLower();
            }
            return text;
        }

        private static bool HasFlaggedSetting(string text, object Para6)
        {
            string key = Clean(Para6).ToLower();
            // The key must be directly followed by Text(64) in the concatenated source.
            int index = text.IndexOf(key + Text(64));
            // The bounds check keeps the two-character Substring below from running past the end
            // of text.
            if (index < 0 || index + key.Length + 2 > text.Length)
            {
                return false;
            }
            // The two characters compared start right after the key, where Text(64) begins.
            return text.Substring(index + key.Length, 2) == Text(70);
        }
    }
}
