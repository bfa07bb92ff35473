/*
 * Grades Python programs by plain substring rules, either on files or on what a program prints or
 * writes. CheckResultFile and CheckKeyWords only read files. CheckCmdOutput and CheckFileOut may
 * first write a rewritten copy of the program. They then run it with python3 through callback
 * under a five-second limit and apply the same rules to its stdout or to a file it produced. Rule
 * strings are '$'-separated lists, and they and the text searched have "\r", "*<" and ">" removed
 * before comparing. The static fields carry one run's path, result and completion flag between the
 * check methods and callback, so each run check overwrites them.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
namespace GalneRa
{
    /// <summary>
    /// All members are static, and the state fields below are shared by every call of the run
    /// checks.
    /// </summary>
    class Python
    {
        /// <summary>
        /// Written by callback with the JObject from runPythonCmd: "RunTimeError" holds the child's
        /// stderr (or an exception message) and "Err" holds its stdout.
        /// </summary>
        private static JObject runTestResult;
        /// <summary>
        /// Reset to false by each run check before running and set true only after runPythonCmd has
        /// returned inside callback, so a false value after the timed call means the run did not
        /// complete.
        /// </summary>
        private static bool notDeadLoopFlag;
        /// <summary>
        /// Path that callback hands to python3; the run checks must set it before starting the
        /// timed call.
        /// </summary>
        private static string testFileName;
        /// <summary>
        /// Replaced with a new Stopwatch for every timed run and stopped when the timed call
        /// returns.
        /// </summary>
        private static Stopwatch watch;

        //检查结果文件，判断测评点对错
        public static bool CheckResultFile(string resultFilename, string needStr, string noNeedStr, string checkPattern)
        {
            //setecast模式逐行检查，先按GBK读取结果文件，不满足时再按UTF-8读取；否则检查整个文件内容
            bool result = false;
            // A missing result file fails the point before any rule is parsed.
            if (FileExists(resultFilename) == false)
            {
                return false;
            }
            // Needed fields after cleaning, e.g. "*<abc>$*<12>" loses "*<" to give "abc>$12>",
            // loses ">" to give "abc$12", and splits into ["abc","12"]. Split always yields at
            // least one item, and an empty item is contained in every string.
            String[] fieldsTemp = needStr.Replace("\r", "").Replace("*<", "").Replace(">", "").Split('$');
            int i, j;
            // Only the exact value "setecast" selects line mode; any other value, including empty,
            // checks the whole file as one string.
            if (checkPattern == "setecast")
            {
                // A missing or unreadable file gives "" here, which splits into one empty line, so
                // the loop still runs once.
                String[] lines = GetTxtContentByGBK(resultFilename).Replace("\r", "").Replace("*<", "").Replace(">", "").Split('\n');
                for (i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // A line passes only if it holds every needed field; the first missing field
                    // clears result and stops the inner loop.
                    for (j = 0; j < fieldsTemp.Length; j++)
                    {
                        if (line.Contains(fieldsTemp[j]))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                    // A line that passed is rejected if it holds any no-need item. The inner loop
                    // ends with result true only when no item matched.
                    if (result && noNeedStr != "")
                    {
                        noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                        String[] noNeedStrList = noNeedStr.Split('$');
                        for (j = 0; j < noNeedStrList.Length; j++)
                        {
                            if (line.Contains(noNeedStrList[j]))
                            {
                                result = false;
                                break;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                    }
                    // The first line that satisfies both rules ends the search; otherwise result
                    // keeps the verdict of the last line checked, which is false when no line
                    // passed.
                    if (result)
                    {
                        break;
                    }
                }
                // The file is decoded again as UTF-8 only when no line passed under GBK, so text
                // in either encoding can satisfy the rules.
                if (result == false)
                {
                    lines = GetTxtContentByUTF(resultFilename).Replace("\r", "").Replace("*<", "").Replace(">", "").Split('\n');
                    for (i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];
                        for (j = 0; j < fieldsTemp.Length; j++)
                        {
                            if (line.Contains(fieldsTemp[j]))
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                        if (result && noNeedStr != "")
                        {
                            noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                            String[] noNeedStrList = noNeedStr.Split('$');
                            for (j = 0; j < noNeedStrList.Length; j++)
                            {
                                if (line.Contains(noNeedStrList[j]))
                                {
                                    result = false;
                                    break;
                                }
                                else
                                {
                                    result = true;
                                }
                            }
                        }
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Whole-file mode keeps the "\n" between lines, so the needed fields may sit on
                // different lines, but a single field cannot match across a line break.
                string content = GetTxtContentByGBK(resultFilename).Replace("\r", "").Replace("*<", "").Replace(">", "");
                for (j = 0; j < fieldsTemp.Length; j++)
                {
                    if (content.Contains(fieldsTemp[j]))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
                // UTF-8 retry, taken only when some field was missing from the GBK text.
                if (result == false)
                {
                    content = GetTxtContentByUTF(resultFilename).Replace("\r", "").Replace("*<", "").Replace(">", "");
                    for (j = 0; j < fieldsTemp.Length; j++)
                    {
                        if (content.Contains(fieldsTemp[j]))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                }
                // The no-need check runs on whichever content was read last: the GBK text if it
                // passed, otherwise the UTF-8 text. Here a match can only clear result.
                if (result && noNeedStr != "")
                {
                    noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                    String[] noNeedStrList = noNeedStr.Split('$');
                    for (j = 0; j < noNeedStrList.Length; j++)
                    {
                        if (content.Contains(noNeedStrList[j]))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            return result;
        }


        //检查关键字
        public static bool CheckKeyWords(string originFilename, string checkStr, bool needFlag)
        {
            //检查originFilename文件中是否包含checkStr中用$隔开的某一项，needFlag为true时找到任意一项返回true，needFlag为false时找到任意一项返回false

            if (FileExists(originFilename) == false)
            {
                // A missing file returns false whatever needFlag is, so it fails a "must contain"
                // check and also a "must not contain" check.
                return false;
            }
            try
            {
                // The path constructor reads as UTF-8 and switches encoding only when a byte-order
                // mark is found.
                using (StreamReader reader = new StreamReader(originFilename))
                {
                    string allStr = "";
                    string readLine;
                    while ((readLine = reader.ReadLine()) != null)
                    {
                        // Lines are rejoined with "\n" and then all line breaks are removed, so
                        // "ab\ncd" becomes "abcd" and the item "bc" would match across the join.
                        allStr = allStr + readLine + "\n";
                    }
                    allStr = allStr.Replace("\r", "").Replace("\n", "").Replace(">", "").Replace("*<", "");
                    // An empty or all-stripped file returns false for both values of needFlag.
                    if (allStr == "")
                    {
                        return false;
                    }

                    // Items have only "\r" removed, not "*<" or ">", unlike the file text they are
                    // searched in.
                    String[] checkStrList = checkStr.Split('$');
                    bool result = false;
                    bool found = false;
                    for (int i = 0; i < checkStrList.Length; ++i)
                    {
                        string oneItem = checkStrList[i].Replace("\r", "");
                        // The first item found decides. An empty item, such as from a trailing
                        // '$', matches at index 0.
                        if (allStr.IndexOf(oneItem) > -1)
                        {
                            found = true;
                            if (needFlag)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        }
                    }
                    // No item found: a "must contain" check fails and a "must not contain" check
                    // passes. Example: checkStr "eval$exec" with needFlag false on a file using
                    // neither returns true.
                    if (found == false)
                    {
                        if (needFlag)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }

                    return result;
                }
            }
            catch (Exception)
            {
                // A read error returns false, even when needFlag is false.
                return false;
            }
        }

        //检查运行结果
        public static bool CheckCmdOutput(string originFilename, string kaoShengDir, string replaceStr, string needStr, string noNeedStr, string checkPattern)
        {
            //读取考生程序，如需替换则生成替换后的程序，限时5秒运行，无运行错误时检查输出内容
            bool result = false;
            // Collects the program's source text, which decides whether a rewritten copy is run.
            string output = "";

            int i, j;
            // Paths are joined with a backslash, so kaoShengDir is expected without a trailing
            // separator.
            if (FileExists(kaoShengDir + @"\" + originFilename) == false)
            {
                return false;
            }
            // Cleared before the run so a flag left true by an earlier call cannot make this run
            // look finished.
            notDeadLoopFlag = false;
            try
            {
                using (StreamReader reader = new StreamReader(kaoShengDir + @"\" + originFilename))
                {
                    string readLine;
                    while ((readLine = reader.ReadLine()) != null)
                    {
                        output = output + readLine + "\n";
                    }
                    // Because "maybeerr.txt" itself contains "err.txt", this branch is taken only
                    // when the source mentions "err.txt" nowhere in any letter case; the program
                    // is then run unchanged.
                    if (output.ToLower().Contains("err.txt") == false && output.ToLower().Contains("maybeerr.txt") == false)
                    {
                        testFileName = kaoShengDir + @"\" + originFilename;
                    }
                    else
                    {
                        // A source mentioning "err.txt" with no replacement text fails without
                        // being run.
                        if (output.ToLower().Contains("err.txt") && replaceStr == "")
                        {
                            return false;
                        }
                        try
                        {
                            // The copy is read as UTF-8 and written by StreamWriter, which also
                            // writes UTF-8 by default.
                            string[] lines = File.ReadAllLines(kaoShengDir + @"\" + originFilename, Encoding.UTF8);
                            // The copy goes into the maybeErr subfolder under the same file name.
                            // If that folder does not exist the writer throws, the catch below
                            // swallows it, and no copy is made.
                            using (var sw = new StreamWriter(kaoShengDir + @"\maybeErr\" + originFilename))
                            {
                                int replaceCount = 0;
                                foreach (string line in lines)
                                {
                                    if (line.ToLower().Contains("err.txt"))
                                    {
                                        replaceCount++;
                                        // Only the first line mentioning "err.txt" in any case
                                        // becomes replaceStr. Later ones are written as empty
                                        // lines, which keeps the copy's line count equal to the
                                        // source's.
                                        if (replaceCount == 1)
                                        {
                                            //保留原有缩进，将该行替换为replaceStr
                                            string indent = "";
                                            // Counts leading spaces only, and a tab ends the
                                            // count. Example: "    f = open('err.txt')" keeps four
                                            // spaces in front of replaceStr.
                                            for (int lineIndex = 0; lineIndex < line.Length; lineIndex++)
                                            {
                                                if (line[lineIndex] != ' ')
                                                {
                                                    break;
                                                }
                                                indent = indent + " ";
                                            }
                                            sw.WriteLine(indent + replaceStr);
                                        }
                                        else
                                        {
                                            sw.WriteLine("");
                                        }
                                    }
                                    else if (line.ToLower().Contains("maybeerr.txt"))
                                    {
                                        sw.WriteLine(line.Replace("maybeErr.txt", kaoShengDir.Replace(@"\", "/")));
                                    }
                                    else
                                    {
                                        sw.WriteLine(line);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Set to the copy's path even if writing failed; the existence check below
                        // then skips the run and result stays false.
                        testFileName = kaoShengDir + @"\maybeErr\" + originFilename;
                    }
                    if (FileExists(testFileName))
                    {
                        watch = new Stopwatch();
                        // callback runs runPythonCmd on testFileName. The flags it sets are the
                        // only results read back after DoWithTimeout, which is given five seconds.
                        var timedRun = new TimeOuted();
                        timedRun.Do = new Dohandler(callback);
                        watch.Start();
                        timedRun.DoWithTimeout(new TimeSpan(0, 0, 0, 5));
                        watch.Stop();
                        // The flag is still false when callback did not finish, so a program that
                        // is still running or failed to complete scores false.
                        if (notDeadLoopFlag == false)
                        {
                            return false;
                        }
                        // An exception message stored by runPythonCmd is also non-empty here, so a
                        // failed start is graded like a runtime error.
                        string tempString = runTestResult["RunTimeError"].ToString();
                        if (tempString.Contains("\n"))
                        {
                            // When stderr contains a newline, only the text from 21 characters
                            // past the first newline is kept. If fewer characters follow,
                            // Substring throws and the outer catch returns false.
                            tempString = tempString.Substring(tempString.IndexOf("\n") + 21);
                        }
                        // Only an empty remainder counts as a clean run, so any stderr text
                        // without a newline, however short, fails the point.
                        if (tempString == "")
                        {
                            string[] fieldsTemp = needStr.Replace("\r", "").Replace("*<", "").Replace(">", "").Split('$');
                            if (checkPattern == "setecast")
                            {
                                // The "Err" key holds the program's stdout, searched line by line
                                // as in CheckResultFile but with no second decoding pass, because
                                // the text is already in memory.
                                string[] lines = runTestResult["Err"].ToString().Replace("\r", "").Replace("*<", "").Replace(">", "").Split('\n');
                                for (i = 0; i < lines.Length; i++)
                                {
                                    string line = lines[i];
                                    string[] field = fieldsTemp;
                                    for (j = 0; j < field.Length; j++)
                                    {
                                        string fd = field[j];
                                        if (line.Contains(fd))
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                    // Same per-line rejection as in CheckResultFile: a line that
                                    // holds any no-need item cannot be the passing line.
                                    if (result && noNeedStr != "")
                                    {
                                        field = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "").Split('$');
                                        for (j = 0; j < field.Length; j++)
                                        {
                                            string fd = field[j];
                                            if (line.Contains(fd))
                                            {
                                                result = false;
                                                break;
                                            }
                                            else
                                            {
                                                result = true;
                                            }
                                        }
                                    }

                                    if (result)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Whole-output mode: all needed fields must appear anywhere in
                                // stdout, and then no no-need item may appear.
                                string str = runTestResult["Err"].ToString().Replace("\r", "").Replace("*<", "").Replace(">", "");
                                string[] lines = fieldsTemp;
                                for (i = 0; i < lines.Length; i++)
                                {
                                    string line = lines[i];
                                    if (str.Contains(line))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                                if (result && noNeedStr != "")
                                {
                                    lines = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "").Split('$');
                                    for (i = 0; i < lines.Length; i++)
                                    {
                                        string line = lines[i];
                                        if (str.Contains(line))
                                        {
                                            result = false;
                                            break;
                                        }
                                        else
                                        {
                                            result = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Removes the rewritten copy; this is reached only when no return above has
                // already left the method.
                if (FileExists(kaoShengDir + @"\maybeErr\" + originFilename))
                {
                    File.Delete(kaoShengDir + @"\maybeErr\" + originFilename);
                }
            }
            catch (Exception)
            {
                // Any unexpected exception, including a failed Substring or file access, scores
                // false.
                return false;
            }
            return result;
        }

        //检查文件输出运行结果
        public static bool CheckFileOut(string originFilename, string resultFilename, string kaoShengDir, string replaceStr, string needStr, string noNeedStr, string checkPattern)
        {
            //读取考生程序，如需替换则生成替换后的程序，限时5秒运行，无运行错误时检查输出的结果文件
            bool result = false;
            // Holds the program's source text, which decides whether a rewritten copy is run,
            // exactly as in CheckCmdOutput.
            string output = "";

            int i, j;
            if (FileExists(kaoShengDir + @"\" + originFilename) == false)
            {
                return false;
            }
            // Cleared before the run so a stale true from an earlier call is not mistaken for
            // completion.
            notDeadLoopFlag = false;
            try
            {
                using (StreamReader reader = new StreamReader(kaoShengDir + @"\" + originFilename))
                {
                    string readLine;
                    while ((readLine = reader.ReadLine()) != null)
                    {
                        output = output + readLine + "\n";
                    }
                    // Same source test as CheckCmdOutput: only a source without any "err.txt"
                    // mention runs unchanged.
                    if (output.ToLower().Contains("err.txt") == false && output.ToLower().Contains("maybeerr.txt") == false)
                    {
                        testFileName = kaoShengDir + @"\" + originFilename;
                    }
                    else
                    {
                        if (output.ToLower().Contains("err.txt") && replaceStr == "")
                        {
                            return false;
                        }
                        try
                        {
                            string[] lines = File.ReadAllLines(kaoShengDir + @"\" + originFilename, Encoding.UTF8);
                            // The rewritten copy goes into the maybeErr subfolder, which must
                            // already exist for the write to succeed.
                            using (var sw = new StreamWriter(kaoShengDir + @"\maybeErr\" + originFilename))
                            {
                                int replaceCount = 0;
                                foreach (string line in lines)
                                {
                                    if (line.ToLower().Contains("err.txt"))
                                    {
                                        replaceCount++;
                                        if (replaceCount == 1)
                                        {
                                            //保留原有缩进，将该行替换为replaceStr
                                            string indent = "";
                                            for (int lineIndex = 0; lineIndex < line.Length; lineIndex++)
                                            {
                                                if (line[lineIndex] != ' ')
                                                {
                                                    break;
                                                }
                                                indent = indent + " ";
                                            }
                                            sw.WriteLine(indent + replaceStr);
                                        }
                                        else
                                        {
                                            sw.WriteLine("");
                                        }
                                    }
                                    else if (line.ToLower().Contains("maybeerr.txt"))
                                    {
                                        sw.WriteLine(line.Replace("maybeErr.txt", kaoShengDir.Replace(@"\", "/")));
                                    }
                                    else
                                    {
                                        sw.WriteLine(line);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Points at the copy even if writing it failed, in which case the
                        // existence check skips the run.
                        testFileName = kaoShengDir + @"\maybeErr\" + originFilename;
                    }
                    if (FileExists(testFileName))
                    {
                        watch = new Stopwatch();
                        var timedRun = new TimeOuted();
                        timedRun.Do = new Dohandler(callback);
                        watch.Start();
                        // Five-second limit, as in CheckCmdOutput; completion is read only from
                        // notDeadLoopFlag.
                        timedRun.DoWithTimeout(new TimeSpan(0, 0, 0, 5));
                        watch.Stop();
                        if (notDeadLoopFlag == false)
                        {
                            return false;
                        }
                        string tempString = runTestResult["RunTimeError"].ToString();
                        if (tempString.Contains("\n"))
                        {
                            // Same trimming as in CheckCmdOutput: text from 21 characters after
                            // the first newline, and a shorter tail throws into the outer catch.
                            tempString = tempString.Substring(tempString.IndexOf("\n") + 21);
                        }
                        if (tempString == "")
                        {
                            string resultTestFile = kaoShengDir + @"\" + resultFilename;
                            // The file the program should have written is looked up relative to
                            // kaoShengDir. It must exist after the run, whatever stdout contained.
                            if (FileExists(resultTestFile) == false)
                            {
                                return false;
                            }
                            string[] fieldsTemp = needStr.Replace("\r", "").Replace("*<", "").Replace(">", "").Split('$');
                            if (checkPattern == "setecast")
                            {
                                // Line mode on the produced file: GBK first, then a UTF-8 pass
                                // below only if no line passed, as in CheckResultFile.
                                string[] lines = GetTxtContentByGBK(resultTestFile).Replace("\r", "").Replace("*<", "").Replace(">", "").Split('\n');
                                for (i = 0; i < lines.Length; i++)
                                {
                                    string line = lines[i];
                                    string[] field = fieldsTemp;
                                    for (j = 0; j < field.Length; j++)
                                    {
                                        string fd = field[j];
                                        if (line.Contains(fd))
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                    if (result && noNeedStr != "")
                                    {
                                        noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                                        field = noNeedStr.Split('$');
                                        for (j = 0; j < field.Length; j++)
                                        {
                                            string fd = field[j];
                                            if (line.Contains(fd))
                                            {
                                                result = false;
                                                break;
                                            }
                                            else
                                            {
                                                result = true;
                                            }
                                        }
                                    }

                                    if (result)
                                    {
                                        break;
                                    }
                                }
                                if (result == false)
                                {
                                    lines = GetTxtContentByUTF(resultTestFile).Replace("\r", "").Replace("*<", "").Replace(">", "").Split('\n');
                                    for (i = 0; i < lines.Length; i++)
                                    {
                                        string line = lines[i];
                                        string[] field = fieldsTemp;
                                        for (j = 0; j < field.Length; j++)
                                        {
                                            string fd = field[j];
                                            if (line.Contains(fd))
                                            {
                                                result = true;
                                            }
                                            else
                                            {
                                                result = false;
                                                break;
                                            }
                                        }
                                        if (result && noNeedStr != "")
                                        {
                                            noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                                            field = noNeedStr.Split('$');
                                            for (j = 0; j < field.Length; j++)
                                            {
                                                string fd = field[j];
                                                if (line.Contains(fd))
                                                {
                                                    result = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    result = true;
                                                }
                                            }
                                        }

                                        if (result)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Whole-file mode on the produced file, tried as GBK and then as
                                // UTF-8 if some needed field was missing.
                                string str = GetTxtContentByGBK(resultTestFile).Replace("\r", "").Replace("*<", "").Replace(">", "");
                                string[] lines = fieldsTemp;
                                for (i = 0; i < lines.Length; i++)
                                {
                                    string line = lines[i];
                                    if (str.Contains(line))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                                if (result == false)
                                {
                                    str = GetTxtContentByUTF(resultTestFile).Replace("\r", "").Replace("*<", "").Replace(">", "");
                                    lines = fieldsTemp;
                                    for (i = 0; i < lines.Length; i++)
                                    {
                                        string line = lines[i];
                                        if (str.Contains(line))
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }
                                // The no-need check uses the last text read, so a file that passed
                                // under GBK is not checked under UTF-8.
                                if (result && noNeedStr != "")
                                {
                                    noNeedStr = noNeedStr.Replace("\r", "").Replace("*<", "").Replace(">", "");
                                    lines = noNeedStr.Split('$');
                                    for (i = 0; i < lines.Length; i++)
                                    {
                                        string line = lines[i];
                                        if (str.Contains(line))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Deletes the copy only on paths that reach here without an earlier return.
                if (FileExists(kaoShengDir + @"\maybeErr\" + originFilename))
                {
                    File.Delete(kaoShengDir + @"\maybeErr\" + originFilename);
                }
            }
            catch (Exception)
            {
                // Exceptions anywhere above score false.
                return false;
            }
            return result;
        }


        //判断文件是否存在
        public static bool FileExists(string fileName)
        {
            bool result;

            try
            {

                // File.Exists already returns false, rather than throwing, for null, empty or
                // invalid paths; the catch is an extra guard.
                if (!File.Exists(fileName))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //直接提取txt文本内容
        public static string GetTxtContentByGBK(string path)
        {
            string content = "";
            if (!File.Exists(path))
            {
                return "";
            }
            try
            {
                // The final true lets a byte-order mark override GBK. Each line gets "\n"
                // appended, so "a\r\nb" comes back as "a\nb\n", and splitting on '\n' gives a
                // trailing empty line.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.GetEncoding("GBK"), true))
                {
                    while (!sr.EndOfStream)
                    {
                        content = content + sr.ReadLine() + "\n";
                    }
                }
            }
            catch (Exception)
            {
                // A read error returns "", the same as a missing file, so callers see empty
                // content rather than an exception.
                content = "";
            }
            return content;

        }
        /// <summary>
        /// UTF-8 counterpart of GetTxtContentByGBK with the same line joining, byte-order mark
        /// detection and empty result on failure.
        /// </summary>
        public static string GetTxtContentByUTF(string path)
        {
            string content = "";
            if (!File.Exists(path))
            {
                return "";
            }
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.UTF8, true))
                {
                    while (!sr.EndOfStream)
                    {
                        content = content + sr.ReadLine() + "\n";
                    }
                }
            }
            catch (Exception)
            {
                content = "";
            }
            return content;

        }

        //执行python并返回错误执行结果字符串
        private static string getStdErrByRunPythonCmd(string filepath)
        {
            // Starts python3 with no arguments and writes two lines to its standard input. It then
            // reads stderr to the end before waiting for exit, and stdout is redirected but not
            // read.
            string output = "";
            Process p = new Process();
            try
            {
                //设置要启动的应用程序  
                p.StartInfo.FileName = "python3";
                //是否使用操作系统shell启动  
                p.StartInfo.UseShellExecute = false;
                // 接受来自调用程序的输入信息
                p.StartInfo.RedirectStandardInput = true;
                //由调用程序获取输出信息  
                p.StartInfo.RedirectStandardOutput = true;

                //由调用程序获取错误输出信息  
                p.StartInfo.RedirectStandardError = true;
                //不显示程序窗口
                p.StartInfo.CreateNoWindow = true;
                //启动程序  
                p.Start();

                //发送输入信息  
                p.StandardInput.WriteLine("python3 " + "\"" + filepath + "\"");
                p.StandardInput.WriteLine("exit");

                p.StandardInput.AutoFlush = true;

                //获取错误输出信息  
                output = p.StandardError.ReadToEnd();
                //等待程序执行完退出进程  
                p.WaitForExit();
            }
            catch (Exception e)
            {
                // An exception message is returned in place of stderr, so a failed start looks
                // like error output to the caller.
                output = e.Message;
            }
            finally
            {
                p.Close();
            }

            return output;
        }

        /// <summary>
        /// Stores the result before setting the flag, so a true flag means runTestResult holds this
        /// run's output.
        /// </summary>
        private static void callback()
        {
            runTestResult = runPythonCmd(testFileName);
            notDeadLoopFlag = true;
        }

        private static JObject runPythonCmd(string filepath)
        {
            string output = "";
            string outputErr = "";
            Process p = new Process();
            try
            {
                // The path is quoted so folders or names with spaces reach python3 as one
                // argument.
                p.StartInfo.Arguments = "\"" + filepath + "\"";
                //设置要启动的应用程序  
                p.StartInfo.FileName = "python3";
                //是否使用操作系统shell启动  
                p.StartInfo.UseShellExecute = false;
                // 接受来自调用程序的输入信息
                p.StartInfo.RedirectStandardInput = true;
                //由调用程序获取输出信息  
                p.StartInfo.RedirectStandardOutput = true;

                //由调用程序获取错误输出信息  
                p.StartInfo.RedirectStandardError = true;
                //不显示程序窗口
                p.StartInfo.CreateNoWindow = true;
                //启动程序  
                p.Start();

                //不发送输入信息，关闭输入
                p.StandardInput.Close();

                //获取错误输出信息  
                var outputTask = p.StandardOutput.ReadToEndAsync();
                // Stdout is read asynchronously while stderr is read synchronously, so a child
                // that fills one pipe does not block while this side waits on the other. The stdin
                // closed just before gives a script that asks for input end-of-file instead of a
                // wait.
                outputErr = p.StandardError.ReadToEnd();
                //获取标准输出信息  
                output = outputTask.Result;
                p.WaitForExit();//等待程序执行完退出进程  
            }
            catch (Exception e)
            {
                // A start or read failure puts the exception message under "RunTimeError", which
                // makes the run checks score false.
                outputErr = e.Message;
            }
            finally
            {
                p.Close();
            }

            // Key names as the run checks read them: "RunTimeError" is stderr and "Err" is stdout.
            JObject outputJson = new JObject();
            outputJson.Add("RunTimeError", outputErr);
            outputJson.Add("Err", output);

            return outputJson;
        }

        /// <summary>
        /// The class holds no instance state, so an instance gives access to nothing beyond the
        /// static methods.
        /// </summary>
        public Python()
        {
        }
    }
}
