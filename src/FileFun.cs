/*
 * Static helpers for a WinForms program that load an image from the project's resource manager,
 * copy and delete files and directory trees, check whether paths exist, test read-only or hidden
 * attributes, and read a whole text file as GBK or UTF-8 text. The methods share no state and do
 * not call each other, except that DirectoryCopy and DirectoryDelete recurse into themselves once
 * per subdirectory. The single-file copy and the existence, attribute and text-reading helpers
 * catch every exception and return false or an empty string. The directory copy and delete rethrow
 * whatever they hit.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.CompilerServices;
namespace GalneRa
{
    public class FileFun
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetResourceImage(string strImageName) //根据图片名字读取图片
        {
            // The resource is looked up by name under the culture set on Resources.Culture. A name
            // that is not found makes GetObject return null, which the cast passes through as
            // null. A resource that exists but is not an image throws InvalidCastException.
            return (Image)GalneRa.Properties.Resources.ResourceManager.GetObject(strImageName, GalneRa.Properties.Resources.Culture);
        }

        #region 文件操作
        /// <summary>
        /// 文件复制
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destDir"></param>
        /// <param name="desFileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FileCopy(string sourcePath, string destDir, string desFileName)
        {
            try
            {
                string destPath = "";
                FileInfo sourceFile = new FileInfo(sourcePath);
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }
                // The target path is built with a backslash, so destDir "D:\out" and desFileName
                // "a.txt" give "D:\out\a.txt".
                destPath = destDir + @"\" + desFileName;
                // An existing target is left untouched and still reported as success, so true does
                // not tell the caller whether a copy actually happened.
                if (File.Exists(destPath))
                {
                    return true;
                }
                File.Copy(sourcePath, destPath);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source or a denied destination, is reported only
                // as false.
                return false;
            }
        }

        /// <summary>
        /// 删除目录及下的所有子目录文件
        /// </summary>
        /// <param name="sourceDirName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DirectoryDelete(string sourceDirName)
        {
            try
            {
                // Each pass deletes the files at this level, then either recurses into every
                // subdirectory or, once none remain, removes this directory. A root holding file a
                // and folder s (with file b) thus takes two passes: the first deletes a and,
                // through recursion, b and s; the second finds no subfolders and deletes the root,
                // ending the loop.
                while (Directory.Exists(sourceDirName))
                {

                    DirectoryInfo dir = new DirectoryInfo(sourceDirName);

                    // Clearing the directory's attributes removes flags such as read-only before
                    // Directory.Delete runs on it.
                    dir.Attributes = 0;

                    //获得该文件下的子文件夹

                    DirectoryInfo[] f = dir.GetDirectories();

                    //获得该文件下的文件

                    FileInfo[] fi = dir.GetFiles();

                    foreach (FileInfo dirInfo_Item in fi)
                    {
                        string url = Path.Combine(sourceDirName, dirInfo_Item.Name);
                        // Files are reset to Normal first because File.Delete refuses read-only
                        // files.
                        File.SetAttributes(url, FileAttributes.Normal);
                        File.Delete(url);
                    }

                    if (f.Length != 0)
                    {
                        foreach (DirectoryInfo dinr in f)
                        {
                            DirectoryDelete(Path.Combine(sourceDirName, dinr.Name));
                        }
                    }
                    else
                    {
                        Directory.Delete(sourceDirName);
                    }

                }
            }
            catch (Exception ex)
            {
                // An error stops the deletion and reaches the caller; anything already deleted
                // stays deleted.
                throw;
            }
        }


        /// <summary>
        /// 拷贝整个目录及子目录
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(sourceDirName);

                if (!dir.Exists)
                {
                    // A missing source is an error here, unlike FileCopy, which would just return
                    // false.
                    throw new DirectoryNotFoundException("源目录不存在或找不到：" + sourceDirName);
                }

                DirectoryInfo[] dirs = dir.GetDirectories();

                //在指定目录下创建子目录

                if (!Directory.Exists(destDirName))
                {
                    Directory.CreateDirectory(destDirName);
                }

                FileInfo[] files = dir.GetFiles();

                int i = 0;

                for (i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    string temppath = Path.Combine(destDirName, file.Name);

                    // Files already present at the destination are skipped rather than
                    // overwritten. Without this check, CopyTo with overwrite false would throw and
                    // abort the whole copy.
                    if (File.Exists(temppath))
                    {
                        continue;
                    }
                    file.CopyTo(temppath, false);
                }
                // Each subdirectory is copied into a same-named folder under the destination,
                // passing the flag down. For example, source\x\y.txt ends up as dest\x\y.txt.
                if (copySubDirs)
                {
                    DirectoryInfo subdir;
                    string temppath;

                    for (i = 0; i < dirs.Length; i++)
                    {
                        subdir = dirs[i];
                        temppath = Path.Combine(destDirName, subdir.Name);

                        DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors propagate, and files copied before the failure remain in place.
                throw;
            }

        }

        /// <summary>
        /// 文件夹是否存在
        /// </summary>
        /// <param name="destDirName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DirectoryExists(string destDirName)
        {
            // The result is just Directory.Exists; any exception also yields false.
            bool tf = true;
            try
            {
                if (!Directory.Exists(destDirName))
                {
                    tf = false;

                }
                return tf;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FileExists(string fileName)
        {
            // The result mirrors File.Exists; an exception yields false as well.
            bool tf = true;
            try
            {
                if (!File.Exists(fileName))
                {
                    tf = false;
                }
                return tf;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary> 
        /// 判断文件的属性(只读.隐藏)
        /// </summary> 
        /// <param name="path">文件路径</param> 
        /// <param name="str">要验证的属性</param> 
        /// <returns>True 是  </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FileAttribute(string path, string str)
        {
            // str must exactly equal "只读" to test ReadOnly or "隐藏" to test Hidden. Any other
            // value, or a missing file, returns false.
            bool result = false;

            try
            {
                // An invalid path makes the FileInfo constructor throw, which is caught and turned
                // into false.
                FileInfo file = new FileInfo(path);

                FileAttributes attribute;


                if (File.Exists(path))
                {
                    if (str == "只读")
                    {
                        attribute = file.Attributes;
                        // The flags are matched by their enum text. A combination prints as
                        // "ReadOnly, Archive", so the substring search still finds the one asked
                        // for.
                        if (attribute.ToString().IndexOf("ReadOnly") != -1)
                        {
                            result = true;
                        }
                    }
                    if (str == "隐藏")
                    {
                        attribute = file.Attributes;
                        if (attribute.ToString().IndexOf("Hidden") != -1)
                        {
                            result = true;
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }


        }

        /// <summary>
        /// 文件夹属性（隐藏或只读）
        /// </summary>
        /// <param name="path"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DirectoryAttribute(string path, string str)
        {
            // This applies the same text-based attribute test to directories, returning true as
            // soon as the requested flag is found.
            FileAttributes attribute;
            bool result = false;
            try
            {
                DirectoryInfo file = new DirectoryInfo(path);


                if (Directory.Exists(path))
                {
                    if (str == "只读")
                    {
                        attribute = file.Attributes;
                        if (attribute.ToString().IndexOf("ReadOnly") != -1)
                        {
                            return true;
                        }
                    }
                    if (str == "隐藏")
                    {
                        attribute = file.Attributes;
                        if (attribute.ToString().IndexOf("Hidden") != -1)
                        {
                            return true;
                        }

                    }

                }
                return result;

            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 按行读取txt文件内容(GBK)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTxtContentByGBK(string path)
        {
            string message = "";
            try
            {
                if (!File.Exists(path))
                {
                    return "";
                }
                // The final true lets a byte-order mark override GBK, so a UTF-8 file with a BOM
                // is still decoded as UTF-8.
                using (StreamReader strRead = new StreamReader(path, Encoding.GetEncoding("GBK"), true))
                {
                    while (!strRead.EndOfStream)
                    {
                        // Every line, including the last, gets "\r\n" appended, so "a\nb" becomes
                        // "a\r\nb\r\n"; an empty file gives "". Repeated concatenation copies the
                        // whole string on each line.
                        message = message + strRead.ReadLine() + "\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error also yields "", so the caller cannot tell it apart from a missing
                // or empty file.
                message = "";
            }
            return message;
        }

        /// <summary>
        /// 按行读取txt文件内容(utf)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTxtContentByUTF(string path)
        {
            string message = "";
            try
            {
                if (!File.Exists(path))
                {
                    return "";
                }
                // UTF-8 is the default, but a BOM for another Unicode encoding such as UTF-16
                // switches the reader to that encoding.
                using (StreamReader strRead = new StreamReader(path, Encoding.UTF8, true))
                {
                    while (!strRead.EndOfStream)
                    {
                        // Lines are normalized to "\r\n" endings in the same way as the GBK
                        // reader, with a trailing one after the last line.
                        message = message + strRead.ReadLine() + "\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                message = "";
            }
            return message;
        }
    }
}
