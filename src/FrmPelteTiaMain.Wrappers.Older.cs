/*
 * Gives the main window's logic a flat set of static calls that take untyped object arguments,
 * cast each one to a single framework type and perform one member access or call. Each helper's
 * result and exceptions are those of the member it wraps. A wrong argument type fails at the cast
 * with InvalidCastException, while a null passes the cast and fails inside the wrapped member.
 * Helpers are used in sequences: a worker gets its handlers before StartWorker, and a zip stream
 * gets its password before GetNextZipEntry is looped until it returns null. Streams, graphics and
 * dialog forms returned here belong to the caller until closed or disposed.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        internal static void RunStartupSequence()
        {
            Startup.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Handlers must be attached before StartWorker. A handler added after RunWorkerAsync has
        /// begun does not run for that run.
        /// </summary>
        internal static void AddWorkerDoWork(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static void AddWorkerCompleted(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Reading Result rethrows as TargetInvocationException when the DoWork handler threw, so
        /// callers get the value that SetWorkerResult stored only after a run ends without error.
        /// </summary>
        internal static object GetWorkerResult(object args)
        {
            return ((RunWorkerCompletedEventArgs)args).Result;
        }

        /// <summary>
        /// Takes effect only if set before the form is shown. Changing it on a visible form does
        /// not move the form.
        /// </summary>
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// Blocks until the form closes and keeps it modal to owner. A form shown this way is
        /// hidden, not disposed, on close, so DisposeComponent is still needed afterwards.
        /// </summary>
        internal static DialogResult ShowDialogOwned(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        /// <summary>
        /// Passing an owner keeps the box modal to that window instead of letting it fall behind
        /// it.
        /// </summary>
        internal static DialogResult ShowMessageOwned(object owner, object text)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text);
        }

        /// <summary>
        /// The returned collection is meant to be passed to GetAppSetting.
        /// </summary>
        internal static object GetAppSettings()
        {
            return ConfigurationManager.AppSettings;
        }

        /// <summary>
        /// A key that is missing from the collection yields null rather than an exception.
        /// </summary>
        internal static object GetAppSetting(object settings, object key)
        {
            return ((NameValueCollection)settings)[(string)key];
        }

        /// <summary>
        /// The args value must be an object[]. For example, "{0}-{1}" with {"a", 1} gives "a-1". A
        /// placeholder index past the array's end throws FormatException.
        /// </summary>
        internal static object FormatString(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// Must be set before StartProcessInfo, because changing the start info after the process
        /// starts has no effect on it.
        /// </summary>
        internal static void SetProcessArguments(object startInfo, object arguments)
        {
            ((ProcessStartInfo)startInfo).Arguments = (string)arguments;
        }

        /// <summary>
        /// Can return null when no new process is started, such as when the shell hands a document
        /// to an application that is already running.
        /// </summary>
        internal static object StartProcessInfo(object startInfo)
        {
            return Process.Start((ProcessStartInfo)startInfo);
        }

        internal static void ExitApplication()
        {
            Application.Exit();
        }

        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        /// <summary>
        /// The stored value travels to the completed handler, where GetWorkerResult reads it.
        /// </summary>
        internal static void SetWorkerResult(object args, object result)
        {
            ((DoWorkEventArgs)args).Result = result;
        }

        /// <summary>
        /// A relative path resolves against the current directory, not the startup folder.
        /// Combining the path with GetStartupPath first avoids that difference.
        /// </summary>
        internal static void LoadXmlDocument(object document, object path)
        {
            ((XmlDocument)document).Load((string)path);
        }

        /// <summary>
        /// Returns only the first matching node, or null when nothing matches. Callers must check
        /// for null before calling GetXmlAttributes on the result.
        /// </summary>
        internal static object SelectXmlNode(object node, object xpath)
        {
            return ((XmlNode)node).SelectSingleNode((string)xpath);
        }

        /// <summary>
        /// Null for nodes that are not elements, such as text nodes.
        /// </summary>
        internal static object GetXmlAttributes(object node)
        {
            return ((XmlNode)node).Attributes;
        }

        /// <summary>
        /// Yields null when no attribute of that name exists.
        /// </summary>
        internal static object GetXmlAttributeValue(object attributes, object name)
        {
            return ((XmlAttributeCollection)attributes)[(string)name];
        }

        /// <summary>
        /// For an attribute or text node this is its text. For an element it is null, so the
        /// element's own node, not its text, has to be passed here.
        /// </summary>
        internal static object GetXmlNodeValue(object node)
        {
            return ((XmlNode)node).Value;
        }

        /// <summary>
        /// Culture-sensitive and ordered, not just equal or unequal. Compare("a", "b") is negative,
        /// equal strings give 0, and null sorts before any string.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        internal static object GetProductName()
        {
            return Application.ProductName;
        }

        /// <summary>
        /// Only the last extension is removed, so "a.tar.gz" gives "a.tar" and "C:\x\report.xml"
        /// gives "report".
        /// </summary>
        internal static object GetFileNameWithoutExtension(object path)
        {
            return Path.GetFileNameWithoutExtension((string)path);
        }

        /// <summary>
        /// If the second part is rooted, the first part is dropped, so combining "C:\a" with "D:\b"
        /// gives "D:\b".
        /// </summary>
        internal static object CombinePaths(object first, object second)
        {
            return Path.Combine((string)first, (string)second);
        }

        /// <summary>
        /// The caller owns the returned stream and must release it with CloseStream or
        /// DisposeObject, or the file stays locked.
        /// </summary>
        internal static object OpenFileForRead(object path)
        {
            return File.OpenRead((string)path);
        }

        /// <summary>
        /// Must be set before GetNextZipEntry reaches an encrypted entry, because entry data is
        /// decrypted as it is read.
        /// </summary>
        internal static void SetZipPassword(object zipStream, object password)
        {
            ((ZipInputStream)zipStream).Password = (string)password;
        }

        /// <summary>
        /// Zip entry names use forward slashes. For example, "data/a.xml" passed through
        /// GetFileName gives "a.xml", and passed through GetDirectoryName gives "data".
        /// </summary>
        internal static object GetZipEntryName(object entry)
        {
            return ((ZipEntry)entry).Name;
        }

        /// <summary>
        /// Both operands are cast to string, so the comparison is by characters, ordinal and
        /// case-sensitive, not by reference. "A" and "a" therefore differ.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        internal static object GetFileName(object path)
        {
            return Path.GetFileName((string)path);
        }

        /// <summary>
        /// Also creates any missing parent folders and does not fail when the folder already
        /// exists.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        internal static object CombinePathThree(object first, object second, object third)
        {
            return Path.Combine((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Can return fewer bytes than count, and returns 0 only at the end of the stream. A copy
        /// loop must keep reading until it gets 0 and write only the returned count each time.
        /// </summary>
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        internal static void WriteStream(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Returns null after the last entry, which is how a loop over the archive ends.
        /// </summary>
        internal static object GetNextZipEntry(object zipStream)
        {
            return ((ZipInputStream)zipStream).GetNextEntry();
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static void UnzipArchive(object splash, object sp1IsReady)
        {
            UnZipFileSetup(splash, sp1IsReady);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// With overwrite false, an existing destination throws IOException instead of being
        /// replaced.
        /// </summary>
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            File.Copy((string)source, (string)destination, overwrite);
        }

        /// <summary>
        /// A file that does not exist raises no exception. A missing folder in the path does.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// The caller must dispose the returned Graphics, for example through DisposeObject, after
        /// reading the DPI values.
        /// </summary>
        internal static object CreateControlGraphics(object control)
        {
            return ((Control)control).CreateGraphics();
        }

        /// <summary>
        /// Pixels per logical inch: 96 at 100% display scaling and 144 at 150%. Dividing by 96
        /// gives the scale factor, here 1.5.
        /// </summary>
        internal static float GetGraphicsDpiX(object graphics)
        {
            return ((Graphics)graphics).DpiX;
        }

        internal static float GetGraphicsDpiY(object graphics)
        {
            return ((Graphics)graphics).DpiY;
        }

        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// The name is matched without the ".exe" extension. The result is an empty array, not
        /// null, when nothing matches.
        /// </summary>
        internal static object GetProcessesByName(object processName)
        {
            return Process.GetProcessesByName((string)processName);
        }

        /// <summary>
        /// Throws if the process has already exited between lookup and kill. Kill returns before
        /// the process is fully gone.
        /// </summary>
        internal static void KillProcess(object process)
        {
            ((Process)process).Kill();
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        internal static void AddXmlContent(object container, object content)
        {
            ((XContainer)container).Add(content);
        }

        internal static void SaveXDocument(object document, object path)
        {
            ((XDocument)document).Save((string)path);
        }

        internal static DialogResult ShowMessageOnly(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool HasNetworkConnection()
        {
            return FunctionCollection.TestNetCondition();
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException on a busy worker, so this check belongs
        /// before StartWorker.
        /// </summary>
        internal static bool IsWorkerBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        internal static void StartWorker(object worker)
        {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }

        internal static void InvokeLoadLevel()
        {
            LoadLevelPar();
        }

        /// <summary>
        /// In a 64-bit process, a handle value outside the int range throws OverflowException here.
        /// </summary>
        internal static int IntPtrToInt(IntPtr handle)
        {
            return (int)handle;
        }

        /// <summary>
        /// A negative value is sign-extended in a 64-bit process, so -1 becomes an all-ones pointer
        /// value.
        /// </summary>
        internal static IntPtr IntToIntPtr(int value)
        {
            return (IntPtr)value;
        }

        /// <summary>
        /// Null arguments count as empty strings, so this never returns null.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Reads the whole file at once, with line endings removed from every line.
        /// </summary>
        internal static object ReadAllLines(object path)
        {
            return File.ReadAllLines((string)path);
        }

        /// <summary>
        /// Zero-based. For example, ("abcdef", 2, 3) gives "cde", and a range past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Always returns a Match. Whether anything matched shows only through IsGroupSuccess on
        /// that Match.
        /// </summary>
        internal static object RegexMatch(object regex, object input)
        {
            return ((Regex)regex).Match((string)input);
        }

        internal static bool IsGroupSuccess(object group)
        {
            return ((Group)group).Success;
        }

        /// <summary>
        /// Zero-based position in the input. Matching \d+ on "ab12" gives 2.
        /// </summary>
        internal static int GetCaptureIndex(object capture)
        {
            return ((Capture)capture).Index;
        }

        /// <summary>
        /// "8080" gives 8080. A null string gives 0, non-digits throw FormatException, and values
        /// above 65535 or below 0 throw OverflowException.
        /// </summary>
        internal static ushort ConvertToUInt16(object text)
        {
            return Convert.ToUInt16((string)text);
        }

        /// <summary>
        /// Ordinal string equality, with the same rules as StringsDiffer. Two nulls compare equal.
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static DialogResult ShowMessageOwnedWithButtons(object owner, object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons);
        }

        /// <summary>
        /// Without an owner, the dialog is parented to the currently active window.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Not modal. The owned form stays above owner and is minimized and closed along with it.
        /// </summary>
        internal static void ShowFormOwned(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Setting FileAttributes.Normal clears read-only, which otherwise makes deleting a file
        /// fail.
        /// </summary>
        internal static void SetFileAttributes(object info, FileAttributes attributes)
        {
            ((FileSystemInfo)info).Attributes = attributes;
        }

        /// <summary>
        /// On a directory this is not recursive, so a folder that still holds files or subfolders
        /// throws IOException.
        /// </summary>
        internal static void DeleteFileSystemInfo(object info)
        {
            ((FileSystemInfo)info).Delete();
        }

        /// <summary>
        /// Fails with IOException when the destination already exists or lies on another volume.
        /// </summary>
        internal static void MoveDirectory(object directory, object destination)
        {
            ((DirectoryInfo)directory).MoveTo((string)destination);
        }

        /// <summary>
        /// Lists only the immediate children, as a snapshot taken at the time of the call.
        /// </summary>
        internal static object GetDirectoryFiles(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }

        internal static object GetSubDirectories(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        /// <summary>
        /// Null when no form of this application has focus, so SetWindowState must not be given the
        /// result unchecked.
        /// </summary>
        internal static object GetActiveForm()
        {
            return Form.ActiveForm;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static object GetMax2Image()
        {
            return GalneRa.Properties.Resources.Max2;
        }

        /// <summary>
        /// Assigning a new image replaces the one shown but does not dispose the previous image.
        /// </summary>
        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        internal static object GetMax1Image()
        {
            return GalneRa.Properties.Resources.Max1;
        }

        internal static object GetMin2Image()
        {
            return GalneRa.Properties.Resources.Min2;
        }

        internal static object GetMin1Image()
        {
            return GalneRa.Properties.Resources.Min1;
        }

        internal static object GetFixTitle1Image()
        {
            return GalneRa.Properties.Resources.FixTitle1;
        }

        internal static object GetPicExamiMn2Image()
        {
            return GalneRa.Properties.Resources.PicExamiMN2;
        }

        internal static object GetPicExamiMn1Image()
        {
            return GalneRa.Properties.Resources.PicExamiMN1;
        }

        /// <summary>
        /// Uses the shell, so a document path opens in its associated application. As with
        /// StartProcessInfo, the result can be null.
        /// </summary>
        internal static object StartProcessByPath(object path)
        {
            return Process.Start((string)path);
        }

        internal static object GetFixTitle2Image()
        {
            return GalneRa.Properties.Resources.FixTitle2;
        }

        internal static object GetVideoPlay2Image()
        {
            return GalneRa.Properties.Resources.VideoPlay2;
        }

        internal static object GetVideoPlay1Image()
        {
            return GalneRa.Properties.Resources.VideoPlay1;
        }

        internal static object GetUserNote2Image()
        {
            return GalneRa.Properties.Resources.UserNote2;
        }

        internal static object GetUserNote1Image()
        {
            return GalneRa.Properties.Resources.UserNote1;
        }

        internal static object GetScoreAnalysis2Image()
        {
            return GalneRa.Properties.Resources.ScoreAnalysis2;
        }

        internal static object GetScoreAnalysis1Image()
        {
            return GalneRa.Properties.Resources.ScoreAnalysis1;
        }

        internal static object GetChapterPractice2Image()
        {
            return GalneRa.Properties.Resources.ChapterPractice2;
        }

        internal static object GetChapterPractice1Image()
        {
            return GalneRa.Properties.Resources.ChapterPractice1;
        }

        internal static object GetWebStationActiveImage()
        {
            return GalneRa.Properties.Resources.WebStation_active;
        }

        internal static object GetWebStationImage()
        {
            return GalneRa.Properties.Resources.WebStation;
        }

        internal static object GetBuyActiveCodeActiveImage()
        {
            return GalneRa.Properties.Resources.BuyActiveCode_active;
        }

        internal static object GetBuyActiveCodeImage()
        {
            return GalneRa.Properties.Resources.BuyActiveCode;
        }

        internal static object GetOnlineExamActiveImage()
        {
            return GalneRa.Properties.Resources.OnlineExam_active;
        }

        internal static object GetOnlineExamImage()
        {
            return GalneRa.Properties.Resources.OnlineExam;
        }

        /// <summary>
        /// With newWindow true, the address opens in a separate browser window instead of in the
        /// control.
        /// </summary>
        internal static void NavigateWebBrowser(object browser, object url, bool newWindow)
        {
            ((WebBrowser)browser).Navigate((string)url, newWindow);
        }

        internal static object GetConsultOnlineActiveImage()
        {
            return GalneRa.Properties.Resources.consultOnline_active;
        }

        internal static object GetConsultOnlineImage()
        {
            return GalneRa.Properties.Resources.consultOnline;
        }

        internal static object GetUserNoteForm()
        {
            return FrmUserNote.getUserNoteFormInstance();
        }
    }
}
