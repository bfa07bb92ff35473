/*
 * Thin static wrappers let the rest of the main window reach framework calls through object-typed
 * parameters: each method casts its arguments to the concrete type, makes one framework or
 * in-class call, and returns the result unchanged. They cover background workers, app settings and
 * XML reading, password-protected zip reading, file, directory and process work, MD5 hashing,
 * message boxes and dialogs, and the menu images. No state is shared between them, so they can be
 * called in any order. Every parameter is typed object, so a wrong argument type only shows up at
 * run time as an InvalidCastException from the cast. Every method is marked NoInlining, so each
 * call stays a real call on the stack.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Principal;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// Forwards to Initialization.InitializerStub.DoNothing and has no effect of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartApplication()
        {
            Initialization.InitializerStub.DoNothing();
        }

        /// <summary>
        /// The handler runs on a thread-pool thread once StartWorker calls RunWorkerAsync, so it
        /// must not touch controls directly. Adding the same handler twice makes it run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkerDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        /// <summary>
        /// Pairs with GetWorkerResult. When the worker was started from the UI thread, this event
        /// comes back on that thread, so its handler may update controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkerCompletedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        /// <summary>
        /// Returns a constant. Because inlining is turned off, callers still make a real call here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Returns a constant, the counterpart of AlwaysTrue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Reads the value stored by SetWorkerResult. Result throws TargetInvocationException if
        /// DoWork threw, and InvalidOperationException if the work was cancelled, so check those
        /// cases first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerResult(object args)
        {
            return ((RunWorkerCompletedEventArgs)args).Result;
        }

        /// <summary>
        /// StartPosition only takes effect if it is set before the form is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// Blocks until the form closes and keeps it above the owner. A form shown this way is not
        /// disposed on close, which is what DisposeComponent is for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogOwned(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageOwned(object owner, object text)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text);
        }

        /// <summary>
        /// Returns the appSettings section of the application's config file as a
        /// NameValueCollection, for use with GetSettingValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppSettings()
        {
            return ConfigurationManager.AppSettings;
        }

        /// <summary>
        /// Returns null when the key is absent. When a key has several values, they come back
        /// joined with commas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingValue(object settings, object key)
        {
            return ((NameValueCollection)settings)[(string)key];
        }

        /// <summary>
        /// The args must be an object[]. For example, "{0}-{1}" with {"a","b"} gives "a-b". A
        /// placeholder beyond the array, such as {2} here, throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// Must be called before StartProcess, because the arguments are read when the process
        /// starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessArguments(object startInfo, object arguments)
        {
            ((ProcessStartInfo)startInfo).Arguments = (string)arguments;
        }

        /// <summary>
        /// May return null when no new process is started, for example when the shell hands the
        /// file to an application that is already running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object startInfo)
        {
            return Process.Start((ProcessStartInfo)startInfo);
        }

        /// <summary>
        /// Asks all message loops to end and closes the forms, but it returns to the caller, so
        /// code after it still runs. Compare ExitProcess, which ends the process at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            Application.Exit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        /// <summary>
        /// The value stored here is what GetWorkerResult later reads in the completed handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerResult(object args, object result)
        {
            ((DoWorkEventArgs)args).Result = result;
        }

        /// <summary>
        /// Throws on a missing file or malformed XML, leaving the document without new content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlFile(object document, object fileName)
        {
            ((XmlDocument)document).Load((string)fileName);
        }

        /// <summary>
        /// Returns the first node that matches the XPath, or null when none does, so callers must
        /// check for null before reading it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectXmlNode(object node, object xpath)
        {
            return ((XmlNode)node).SelectSingleNode((string)xpath);
        }

        /// <summary>
        /// Returns null for nodes that are not elements, such as text nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmlAttributes(object node)
        {
            return ((XmlNode)node).Attributes;
        }

        /// <summary>
        /// Returns the XmlAttribute, or null when it is absent. Read its text with GetXmlNodeValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmlAttributeValue(object attributes, object name)
        {
            return ((XmlAttributeCollection)attributes)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeValue(object node)
        {
            return ((XmlNode)node).Value;
        }

        /// <summary>
        /// Culture-sensitive comparison: the result is negative, zero or positive, and null sorts
        /// before any string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductName()
        {
            return Application.ProductName;
        }

        /// <summary>
        /// For example, "C:\a\b.zip" gives "b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameWithoutExt(object path)
        {
            return Path.GetFileNameWithoutExtension((string)path);
        }

        /// <summary>
        /// If the second path is rooted, the first is dropped: Combine("C:\x", "C:\y") gives
        /// "C:\y".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object first, object second)
        {
            return Path.Combine((string)first, (string)second);
        }

        /// <summary>
        /// The caller owns the returned FileStream and must close it with CloseStream or
        /// DisposeObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFileForRead(object path)
        {
            return File.OpenRead((string)path);
        }

        /// <summary>
        /// Set this before reading entries, because the password is used to decrypt each entry as
        /// it is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZipPassword(object zipStream, object password)
        {
            ((ZipInputStream)zipStream).Password = (string)password;
        }

        /// <summary>
        /// The entry's path inside the archive. It may include folder parts, and a directory entry
        /// ends with a separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZipEntryName(object entry)
        {
            return ((ZipEntry)entry).Name;
        }

        /// <summary>
        /// Ordinal comparison. Two nulls count as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqualText(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Returns an empty string for a bare file name and null for a root path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryPath(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Returns "" when the path ends with a separator, so a directory entry such as "dir/"
        /// gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameOnly(object path)
        {
            return Path.GetFileName((string)path);
        }

        /// <summary>
        /// Creates every missing parent folder and does nothing if the folder already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineThreePaths(object first, object second, object third)
        {
            return Path.Combine((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Returns how many bytes were actually read, which can be fewer than count. It returns 0
        /// only at the end of the stream, so copy loops must run until 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStreamBytes(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        /// <summary>
        /// Writes exactly count bytes from buffer starting at offset. Offset plus count must not
        /// exceed the buffer length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStreamBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        /// <summary>
        /// Close also releases the file handle. A ZipInputStream closes the stream it wraps as
        /// well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        /// <summary>
        /// Use this for Graphics objects, hashers and streams obtained through these wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Returns null after the last entry, which ends a read loop. Each call moves the stream to
        /// the new entry's data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextZipEntry(object zipStream)
        {
            return ((ZipInputStream)zipStream).GetNextEntry();
        }

        /// <summary>
        /// The folder holding the executable, without a trailing separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Returns false instead of throwing for null, invalid or inaccessible paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Forwards the same two arguments to UnZipFileSetup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExtractZipFile(object zipFile, object targetPath)
        {
            UnZipFileSetup(zipFile, targetPath);
        }

        /// <summary>
        /// Like FileExists, returns false instead of throwing for bad paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// With overwrite false, an existing destination throws IOException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            File.Copy((string)source, (string)destination, overwrite);
        }

        /// <summary>
        /// A missing file is not an error, but a missing folder in the path throws
        /// DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// The caller must dispose the returned Graphics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateControlGraphics(object control)
        {
            return ((Control)control).CreateGraphics();
        }

        /// <summary>
        /// For example, 96 at 100% display scaling and 144 at 150%.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetGraphicsDpiX(object graphics)
        {
            return ((Graphics)graphics).DpiX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetGraphicsDpiY(object graphics)
        {
            return ((Graphics)graphics).DpiY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// With newWindow true, the page opens in a separate browser window instead of this
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NavigateBrowser(object browser, object url, bool newWindow)
        {
            ((WebBrowser)browser).Navigate((string)url, newWindow);
        }

        /// <summary>
        /// Forwards to FunctionCollection.getMACAddress and returns its result as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMacAddress()
        {
            return FunctionCollection.getMACAddress();
        }

        /// <summary>
        /// Null parts count as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Forwards to RestClient.Get with the URL string and returns its result as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRestResponse(object client, object url)
        {
            return ((RestClient)client).Get((string)url);
        }

        /// <summary>
        /// Empty entries are kept: "a,,b" split on ',' gives ["a","","b"].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Replaces every occurrence. An empty oldValue throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Culture-sensitive search. Returns -1 when the value is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindTextIndex(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Can differ from GetStartupPath when the program is launched from another folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDirectory()
        {
            return Environment.CurrentDirectory;
        }

        /// <summary>
        /// Detects a byte order mark and otherwise decodes as UTF-8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object path)
        {
            return File.ReadAllText((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Ordinal equality, the inverse of IsNotEqualText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEqualText(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Forwards to FrmLoding.isActived with the code cast to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsActivated(object code)
        {
            return FrmLoding.isActived((string)code);
        }

        /// <summary>
        /// A "{namespace}local" string yields a name in that namespace, and a plain string yields a
        /// name with no namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        /// <summary>
        /// The content may be an element, an attribute, text or a sequence of these. Strings become
        /// text nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddXmlContent(object container, object content)
        {
            ((XContainer)container).Add(content);
        }

        /// <summary>
        /// Overwrites an existing file of that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXmlDocument(object document, object fileName)
        {
            ((XDocument)document).Save((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowSingleMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Forwards to FunctionCollection.TestNetCondition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckNetworkCondition()
        {
            return FunctionCollection.TestNetCondition();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy, so check
        /// IsWorkerBusy first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartWorker(object worker)
        {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }

        /// <summary>
        /// Forwards to LoadLevelPar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadLevelParts()
        {
            LoadLevelPar();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatFourValues(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }

        /// <summary>
        /// Forwards the text unchanged to FrmLoding.getMD5Hash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMd5HashValue(object text)
        {
            return FrmLoding.getMD5Hash(text);
        }

        /// <summary>
        /// Returns a new hasher each time. Dispose it after use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateMd5Hasher()
        {
            return MD5.Create();
        }

        /// <summary>
        /// On .NET Framework this is the system ANSI code page, so bytes for non-ASCII text, and
        /// any hash of them, depend on the machine's settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding()
        {
            return Encoding.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncodedBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        /// <summary>
        /// For an MD5 hasher, the result is always 16 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHashBytes(object hasher, object data)
        {
            return ((HashAlgorithm)hasher).ComputeHash((byte[])data);
        }

        /// <summary>
        /// Culture-sensitive upper-casing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Returns the same builder, so appends can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        /// <summary>
        /// On a 64-bit process, a value outside the int range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(IntPtr value)
        {
            return (int)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr ToIntPtr(int value)
        {
            return (IntPtr)value;
        }

        /// <summary>
        /// Returns the lines without their line-break characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileLines(object path)
        {
            return File.ReadAllLines((string)path);
        }

        /// <summary>
        /// For example, "ABCDEF" with start 2 and length 3 gives "CDE". A range past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Returns a Match object even when nothing matches. Check it with IsGroupSuccess, which
        /// works because Match derives from Group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchRegexText(object regex, object text)
        {
            return ((Regex)regex).Match((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGroupSuccess(object group)
        {
            return ((Group)group).Success;
        }

        /// <summary>
        /// Zero-based position in the input. It is only meaningful when the match succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaptureIndex(object capture)
        {
            return ((Capture)capture).Index;
        }

        /// <summary>
        /// Null gives 0, "70000" throws OverflowException, and non-digit text throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ushort ParseUInt16(object text)
        {
            return Convert.ToUInt16((string)text);
        }

        /// <summary>
        /// The name is given without ".exe". Returns an empty array when no process has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindProcessesByName(object name)
        {
            return Process.GetProcessesByName((string)name);
        }

        /// <summary>
        /// Kill does not wait for the process to end, and it throws if the process has already
        /// exited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KillProcess(object process)
        {
            ((Process)process).Kill();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageOwnedWithButtons(object owner, object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons);
        }

        /// <summary>
        /// Modal and without an owner, so it can end up behind other windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogForm(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight2(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// To place a control directly below another, use its top plus its height, for example 40
        /// plus 30 gives 70.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object control, int top)
        {
            ((Control)control).Top = top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpeQueSeaResource()
        {
            return GalneRa.Properties.Resources.OpeQueSea1;
        }

        /// <summary>
        /// Assigning a new image does not dispose the previous one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPicServiceInfoResource()
        {
            return GalneRa.Properties.Resources.picServiceInfo1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFixTitleResource()
        {
            return GalneRa.Properties.Resources.FixTitle1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChapterPracticeResource()
        {
            return GalneRa.Properties.Resources.ChapterPractice1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperationTrainResource()
        {
            return GalneRa.Properties.Resources.OperationTrain1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPicExamiResource()
        {
            return GalneRa.Properties.Resources.PicExamiMN2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVideoPlayResource()
        {
            return GalneRa.Properties.Resources.VideoPlay1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScoreAnalysisResource()
        {
            return GalneRa.Properties.Resources.ScoreAnalysis1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserNoteResource()
        {
            return GalneRa.Properties.Resources.UserNote1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainResource()
        {
            return GalneRa.Properties.Resources.MainMN;
        }

        /// <summary>
        /// Like SetPictureBoxImage, the old background image is not disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        /// <summary>
        /// Ends the process immediately, so form closing events do not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitProcess(int exitCode)
        {
            Environment.Exit(exitCode);
        }

        /// <summary>
        /// Non-modal: returns at once, and the form stays above its owner and minimizes with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowFormOwned(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Setting Normal clears ReadOnly. Call this before DeleteFileSystemInfo, because deleting
        /// a read-only file throws UnauthorizedAccessException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileAttributes(object info, FileAttributes attributes)
        {
            ((FileSystemInfo)info).Attributes = attributes;
        }

        /// <summary>
        /// For a DirectoryInfo this is a non-recursive delete, so a folder that is not empty throws
        /// IOException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFileSystemInfo(object info)
        {
            ((FileSystemInfo)info).Delete();
        }

        /// <summary>
        /// Throws if the destination already exists or lies on another volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveDirectory(object directory, object destination)
        {
            ((DirectoryInfo)directory).MoveTo((string)destination);
        }
    }
}
