/*
 * Gathers static helpers on the email-writing form. Each one takes its target as a plain object,
 * casts it to a single Windows Forms, IO or string type, and forwards exactly one property get or
 * set, method call or event subscription. Because every type check happens at that cast, a wrong
 * type throws InvalidCastException and a null target throws NullReferenceException at the member
 * access. Getters that return object hand back values a caller can pass straight into a setter of
 * the matching type, such as a resource image into SetToolStripItemImage or a ResourceManager
 * result into SetFormIcon. Every helper carries NoInlining, so the JIT keeps each one as a
 * separate call. No helper stores state; each acts only on its arguments or on process-wide values
 * such as Application.StartupPath and SystemColors.
 */
namespace GalneRa
{
    public partial class FrmWriteMail : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Only forwards to InitializerStub.DoNothing and returns nothing, so whatever happens at
        /// this call is decided by that method alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitialization()
        {
            global::Initialization.InitializerStub.DoNothing();
        }
        /// <summary>
        /// Returns the constant true. Because of NoInlining, a call site sees a method result
        /// rather than a literal, yet the value never varies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetTrueFlag()
        {
            return true;
        }
        /// <summary>
        /// Returns the constant false, kept as a separate call for the same reason as GetTrueFlag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFalseFlag()
        {
            return false;
        }
        /// <summary>
        /// Sets the filter list of an open or save dialog. The string alternates description and
        /// pattern separated by bars, so "Text|*.txt|All|*.*" gives two entries. A string that does
        /// not split into such pairs makes the setter throw ArgumentException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object c, object e)
        {
            ((global::System.Windows.Forms.FileDialog)c).Filter = (string)e;
        }
        /// <summary>
        /// Shows the dialog modally and blocks until the user closes it, then returns the result,
        /// normally DialogResult.OK on confirm and Cancel otherwise. Read GetDialogFileName only
        /// after OK, because on Cancel FileName keeps its earlier value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowCommonDialog(object c)
        {
            return ((global::System.Windows.Forms.CommonDialog)c).ShowDialog();
        }
        /// <summary>
        /// FilterIndex is one-based and counts description–pattern pairs in Filter, not
        /// bar-separated parts. With the two-entry filter above, 1 preselects Text and 2 preselects
        /// All.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFilterIndex(object c, int e)
        {
            ((global::System.Windows.Forms.FileDialog)c).FilterIndex = e;
        }
        /// <summary>
        /// Returns the folder of the running executable without a trailing separator. A caller
        /// building a path with ConcatTwoStrings or ConcatStrings must add the backslash itself,
        /// e.g. StartupPath plus "\data.txt".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return global::System.Windows.Forms.Application.StartupPath;
        }
        /// <summary>
        /// Takes e characters starting at index e... rather, takes i characters starting at index
        /// e: for "subject", e=3 and i=2 give "je". Throws ArgumentOutOfRangeException when e or i
        /// is negative or e+i exceeds the length, and NullReferenceException on a null string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object c, int e, int i)
        {
            return ((string)c).Substring(e, i);
        }
        /// <summary>
        /// Returns the full path the user picked, or an empty string when none was chosen or
        /// preset. In a multiselect dialog this is only the first selected file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object c)
        {
            return ((global::System.Windows.Forms.FileDialog)c).FileName;
        }
        /// <summary>
        /// Joins the array elements in order, treating null elements as empty. The argument must be
        /// a real string[]; an object[] that happens to hold strings fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c)
        {
            return string.Concat((string[])c);
        }
        /// <summary>
        /// Returns false instead of throwing for a null, empty or malformed path, for a directory,
        /// and for a file the process lacks permission to see. A true result therefore also means
        /// the file was visible to the caller at the moment of the check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return global::System.IO.File.Exists((string)c);
        }
        /// <summary>
        /// Takes a FileInfo, not a path. Length throws FileNotFoundException if the file is
        /// missing, so checking FileExists first avoids that exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetFileLength(object c)
        {
            return ((global::System.IO.FileInfo)c).Length;
        }
        /// <summary>
        /// Converts decimal text to int: "42" gives 42, null gives 0, text such as "abc" throws
        /// FormatException, and values beyond the Int32 range throw OverflowException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object c)
        {
            return global::System.Convert.ToInt32((string)c);
        }
        /// <summary>
        /// Parses using the current culture, so the decimal mark follows system settings; "1.5"
        /// gives 1.5 only where a period is the separator. Null gives 0, and unparsable text throws
        /// FormatException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object c)
        {
            return global::System.Convert.ToSingle((string)c);
        }
        /// <summary>
        /// Convert.ToSingle on a float returns the same value, so the result always equals c.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ConvertToSingle(float c)
        {
            return global::System.Convert.ToSingle(c);
        }
        /// <summary>
        /// Convert.ToString on a string returns that same string, and null stays null, so the
        /// caller gets its input back typed as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertToText(object c)
        {
            return global::System.Convert.ToString((string)c);
        }
        /// <summary>
        /// Joins two strings, treating a null on either side as empty: "Re: " and "Hello" give "Re:
        /// Hello".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }
        /// <summary>
        /// Setting Visible to false hides the control and its children but keeps it in its parent's
        /// Controls. Setting it to true has the same effect as ShowControl.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool e)
        {
            ((global::System.Windows.Forms.Control)c).Visible = e;
        }
        /// <summary>
        /// Top is measured in pixels from the parent's client top. With Top 40 and a
        /// GetControlHeight of 25, the lower edge sits at 65, which SetControlTop can use to place
        /// another control directly beneath.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Top;
        }
        /// <summary>
        /// Returns the outer height, which includes any border.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Height;
        }
        /// <summary>
        /// Moves the control vertically only; Left, Width and Height are unchanged. Anchoring can
        /// shift it again when the parent resizes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object c, int e)
        {
            ((global::System.Windows.Forms.Control)c).Top = e;
        }
        /// <summary>
        /// Returns the zero-based position of the first match, -1 when there is none, and 0 for an
        /// empty search string. This overload compares using the current culture rather than
        /// ordinally, so some characters can match differently.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindSubstringIndex(object c, object e)
        {
            return ((string)c).IndexOf((string)e);
        }
        /// <summary>
        /// Counts UTF-16 code units, the same units GetSubstring and FindSubstringIndex use. Worked
        /// example: for "abc@def", FindSubstringIndex of "@" is 3 and the length is 7, so
        /// GetSubstring(s, 4, 7-4) gives "def".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        /// <summary>
        /// Joins four strings in order, treating null parts as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object c, object e, object i, object m)
        {
            return string.Concat((string)c, (string)e, (string)i, (string)m);
        }
        /// <summary>
        /// Sets the control's Text, which raises TextChanged when the new value differs from the
        /// old one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e)
        {
            ((global::System.Windows.Forms.Control)c).Text = (string)e;
        }
        /// <summary>
        /// Sets the outer height. On a control with AutoSize true, the size the control computes
        /// for itself can override this value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object c, int e)
        {
            ((global::System.Windows.Forms.Control)c).Height = e;
        }
        /// <summary>
        /// Returns Text typed as object. The result can go straight into the string helpers, which
        /// cast it back to string themselves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Text;
        }
        /// <summary>
        /// Replaces every occurrence using an ordinal match, so "a,b,c" with "," and ";" gives
        /// "a;b;c". An empty search string throws ArgumentException, a null one throws
        /// ArgumentNullException, and a null replacement removes the matches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object i)
        {
            return ((string)c).Replace((string)e, (string)i);
        }
        /// <summary>
        /// Uses the string inequality operator, which compares ordinally and handles nulls: two
        /// nulls are equal, while null and "" are not.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringNotEqual(object c, object e)
        {
            return (string)c != (string)e;
        }
        /// <summary>
        /// Show sets Visible to true. For a form this opens it modelessly, so the call returns at
        /// once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((global::System.Windows.Forms.Control)c).Show();
        }
        /// <summary>
        /// Close raises FormClosing, whose handlers can cancel it. A form opened with Show is also
        /// disposed by closing, while one opened with ShowDialog is only hidden and stays
        /// undisposed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((global::System.Windows.Forms.Form)c).Close();
        }
        /// <summary>
        /// Reads, from the arguments of a TabControl selection event, the page that the event
        /// concerns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedTabPage(object c)
        {
            return ((global::System.Windows.Forms.TabControlEventArgs)c).TabPage;
        }
        /// <summary>
        /// Performs the same ordinal comparison as IsStringNotEqual and always returns its
        /// opposite. Case counts, so "Mail" and "mail" differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringEqual(object c, object e)
        {
            return (string)c == (string)e;
        }
        /// <summary>
        /// Sets the dialog caption. An empty title lets the dialog show its default Open or Save As
        /// caption.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object c, object e)
        {
            ((global::System.Windows.Forms.FileDialog)c).Title = (string)e;
        }
        /// <summary>
        /// Returns the outer width in pixels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Width;
        }
        /// <summary>
        /// Left is measured from the parent's client left edge. Adding GetControlWidth gives the
        /// right edge, e.g. 12 plus 300 is 312.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Left;
        }
        /// <summary>
        /// Sets the outer width. A control anchored to both Left and Right has this value changed
        /// again whenever the parent resizes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object c, int e)
        {
            ((global::System.Windows.Forms.Control)c).Width = e;
        }
        /// <summary>
        /// Reads Height exactly as GetControlHeight does. Nothing is measured here, so the result
        /// is the current outer height, not a preferred size.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MeasureControlHeight(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Height;
        }
        /// <summary>
        /// Releases the object through IDisposable. Do not use a font, image or dialog after this
        /// call, and note that an object without IDisposable fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((global::System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// Calls the form's own Dispose(bool), which is reachable because this helper lives in the
        /// same class. True also releases managed members such as components; false releases only
        /// unmanaged ones.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object c, bool e)
        {
            ((global::GalneRa.FrmWriteMail)c).Dispose(e);
        }
        /// <summary>
        /// Passes the token to MetadataTokenResolver and returns the handle it produces.
        /// GetTypeFromHandle then turns that handle into a Type, so the two helpers are called in
        /// that order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return global::MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }
        /// <summary>
        /// Maps a runtime type handle to its Type object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle c)
        {
            return global::System.Type.GetTypeFromHandle(c);
        }
        /// <summary>
        /// SuspendLayout counts calls, so each call needs its own ResumeLayout before layout runs
        /// again. This helper and SuspendControlLayout do the same thing and add to the same count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PauseControlLayout(object c)
        {
            ((global::System.Windows.Forms.Control)c).SuspendLayout();
        }
        /// <summary>
        /// Adds one more level to the control's layout suspension, exactly like PauseControlLayout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((global::System.Windows.Forms.Control)c).SuspendLayout();
        }
        /// <summary>
        /// Returns the live submenu collection of a menu item or drop-down button. Items added to
        /// it with AddToolStripItems appear in that drop-down.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c)
        {
            return ((global::System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems;
        }
        /// <summary>
        /// Appends the array after any existing items, keeping the array's order. A null array
        /// throws ArgumentNullException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItemCollection)c).AddRange((global::System.Windows.Forms.ToolStripItem[])e);
        }
        /// <summary>
        /// Name is the key that string lookups on a ToolStripItemCollection match against. It is
        /// separate from the displayed Text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Name = (string)e;
        }
        /// <summary>
        /// The size holds only while AutoSize is false, which SetToolStripItemAutoSize controls;
        /// otherwise the item recomputes its size from its text and image.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, global::System.Drawing.Size e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Size = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Text = (string)e;
        }
        /// <summary>
        /// A disabled item is drawn greyed and raises no Click, so handlers added by
        /// AddToolStripItemClickHandler do not run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object c, bool e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Enabled = e;
        }
        /// <summary>
        /// Modifiers and a key are combined with a bitwise or, e.g. Keys.Control | Keys.S. A
        /// combination that is not a valid shortcut throws InvalidEnumArgumentException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuShortcutKeys(object c, global::System.Windows.Forms.Keys e)
        {
            ((global::System.Windows.Forms.ToolStripMenuItem)c).ShortcutKeys = e;
        }
        /// <summary>
        /// With AutoSize true, a control such as a Label resizes itself to fit its text, and sizes
        /// set through SetControlSize or SetControlWidth are overridden.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object c, bool e)
        {
            ((global::System.Windows.Forms.Control)c).AutoSize = e;
        }
        /// <summary>
        /// The control keeps a reference to the Font, so that font must stay undisposed while in
        /// use. Child controls without their own font inherit it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object e)
        {
            ((global::System.Windows.Forms.Control)c).Font = (global::System.Drawing.Font)e;
        }
        /// <summary>
        /// Location is relative to the parent's client area: Point(12, 40) puts the top-left corner
        /// 12 pixels right of and 40 pixels below the client origin.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, global::System.Drawing.Point e)
        {
            ((global::System.Windows.Forms.Control)c).Location = e;
        }
        /// <summary>
        /// Name is the key used for lookups in the parent's Controls and is not displayed.
        /// SetFormIdentifier sets the same property on a form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object c, object e)
        {
            ((global::System.Windows.Forms.Control)c).Name = (string)e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, global::System.Drawing.Size e)
        {
            ((global::System.Windows.Forms.Control)c).Size = e;
        }
        /// <summary>
        /// The Tab key moves focus through sibling controls in ascending TabIndex order; controls
        /// with equal values fall back to z-order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int e)
        {
            ((global::System.Windows.Forms.Control)c).TabIndex = e;
        }
        /// <summary>
        /// Anchor keeps the control's distance to the named parent edges fixed. With Top | Left |
        /// Right both side gaps stay constant, so the control widens as the form widens.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object c, global::System.Windows.Forms.AnchorStyles e)
        {
            ((global::System.Windows.Forms.Control)c).Anchor = e;
        }
        /// <summary>
        /// Presets the name shown in the dialog's file box. After the user confirms,
        /// GetDialogFileName returns their choice instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object c, object e)
        {
            ((global::System.Windows.Forms.FileDialog)c).FileName = (string)e;
        }
        /// <summary>
        /// The handler runs after the user confirms but before the dialog closes. Setting Cancel to
        /// true in the handler keeps the dialog open, so ShowCommonDialog does not return yet.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFileOkHandler(object c, object e)
        {
            ((global::System.Windows.Forms.FileDialog)c).FileOk += (global::System.ComponentModel.CancelEventHandler)e;
        }
        /// <summary>
        /// Returns the strip's top-level items, the collection a toolbar is filled through, as
        /// opposed to GetDropDownItems for a submenu.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((global::System.Windows.Forms.ToolStrip)c).Items;
        }
        /// <summary>
        /// Each call adds a further subscription, so passing the same handler twice makes it run
        /// twice per click.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Click += (global::System.EventHandler)e;
        }
        /// <summary>
        /// Sets how an item's text and image share space, for example ImageAboveText stacks the
        /// picture over the caption.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextImageRelation(object c, global::System.Windows.Forms.TextImageRelation e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).TextImageRelation = e;
        }
        /// <summary>
        /// Returns the system face colour, which SetToolStripBackColor can apply so the strip
        /// matches other controls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetDefaultControlColor()
        {
            return global::System.Drawing.SystemColors.Control;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object c, global::System.Drawing.Color e)
        {
            ((global::System.Windows.Forms.ToolStrip)c).BackColor = e;
        }
        /// <summary>
        /// Vertical90 or Vertical270 rotates the text of every item on the strip, except items that
        /// set their own direction with SetToolStripItemTextFlow.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripTextDirection(object c, global::System.Windows.Forms.ToolStripTextDirection e)
        {
            ((global::System.Windows.Forms.ToolStrip)c).TextDirection = e;
        }
        /// <summary>
        /// Chooses whether the item draws its Image, its Text, both, or neither. Under Text alone,
        /// an image set by SetToolStripItemImage stays hidden.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemDisplayStyle(object c, global::System.Windows.Forms.ToolStripItemDisplayStyle e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).DisplayStyle = e;
        }
        /// <summary>
        /// Returns the resource typed as object. Like every icon getter below, its image reaches
        /// the screen only after SetToolStripItemImage or SetButtonImage casts it to Image.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSendIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailSend;
        }
        /// <summary>
        /// Passing null clears the item's picture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).Image = (global::System.Drawing.Image)e;
        }
        /// <summary>
        /// Positions the image inside the item's bounds, e.g. MiddleCenter centres it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageAlign(object c, global::System.Drawing.ContentAlignment e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).ImageAlign = e;
        }
        /// <summary>
        /// None draws the image at its stored size; SizeToFit scales it to the owning strip's
        /// ImageScalingSize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object c, global::System.Windows.Forms.ToolStripItemImageScaling e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).ImageScaling = e;
        }
        /// <summary>
        /// Returns Magenta, the colour the toolbar items pass to SetToolStripItemTransparentColor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetMagentaColor()
        {
            return global::System.Drawing.Color.Magenta;
        }
        /// <summary>
        /// Pixels of exactly this colour in the item's image are left undrawn so the strip
        /// background shows through; near matches stay visible.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTransparentColor(object c, global::System.Drawing.Color e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).ImageTransparentColor = e;
        }
        /// <summary>
        /// Aligns the caption inside the item's bounds independently of ImageAlign.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextAlign(object c, global::System.Drawing.ContentAlignment e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).TextAlign = e;
        }
        /// <summary>
        /// Overrides, for this one item, the direction the owning strip sets through
        /// SetToolStripTextDirection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextFlow(object c, global::System.Windows.Forms.ToolStripTextDirection e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).TextDirection = e;
        }
        /// <summary>
        /// The tooltip appears on hover only while the owning strip shows item tooltips.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemToolTip(object c, object e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).ToolTipText = (string)e;
        }
        /// <summary>
        /// With AutoSize false the item keeps the size given by SetToolStripItemSize; with true it
        /// recomputes its size from text and image.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object c, bool e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).AutoSize = e;
        }
        /// <summary>
        /// Returns the NewEmailX resource as object, handled like the other icon getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailXIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailX;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailCopyIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailCopy;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailVIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailV;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailUndoIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailUndo;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailCheckIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailCheck;
        }
        /// <summary>
        /// Sets the role reported to accessibility tools; it changes neither appearance nor
        /// behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAccessibleRole(object c, global::System.Windows.Forms.AccessibleRole e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).AccessibleRole = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSpellcheckIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailSpellcheck;
        }
        /// <summary>
        /// When true, the image is drawn mirrored horizontally while the item lays out right to
        /// left; otherwise it is drawn as stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemMirrorImage(object c, bool e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).RightToLeftAutoMirrorImage = e;
        }
        /// <summary>
        /// Applies only to the item's BackgroundImage, not to the Image set through
        /// SetToolStripItemImage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBackgroundLayout(object c, global::System.Windows.Forms.ImageLayout e)
        {
            ((global::System.Windows.Forms.ToolStripItem)c).BackgroundImageLayout = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailAttachmentIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailAttachment;
        }
        /// <summary>
        /// With AutoToolTip true, the button's Text serves as its tooltip whenever ToolTipText is
        /// empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripButtonAutoToolTip(object c, bool e)
        {
            ((global::System.Windows.Forms.ToolStripButton)c).AutoToolTip = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailPriorityIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailPriority;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSignatureIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailSignature;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailEncryptionIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailEncryption;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailOfflineIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailOffline;
        }
        /// <summary>
        /// Returns the NewEmailFANYE resource, handled like the other icon getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewEmailFanyeIcon()
        {
            return global::GalneRa.Properties.Resources.NewEmailFANYE;
        }
        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton. Where the image lands relative to
        /// the caption follows SetButtonTextAlign and SetButtonTextImageRelation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object e)
        {
            ((global::System.Windows.Forms.ButtonBase)c).Image = (global::System.Drawing.Image)e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object c, global::System.Drawing.ContentAlignment e)
        {
            ((global::System.Windows.Forms.ButtonBase)c).TextAlign = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTextImageRelation(object c, global::System.Windows.Forms.TextImageRelation e)
        {
            ((global::System.Windows.Forms.ButtonBase)c).TextImageRelation = e;
        }
        /// <summary>
        /// True lets the visual style paint the button background, which hides a colour set through
        /// SetControlBackColor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object c, bool e)
        {
            ((global::System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = e;
        }
        /// <summary>
        /// Records the dimensions the layout was designed at. Under AutoScaleMode.Font, designed
        /// (6, 13) against a running font of (8, 17.3) scales sizes by about 1.33.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, global::System.Drawing.SizeF e)
        {
            ((global::System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = e;
        }
        /// <summary>
        /// None turns scaling off; Font or Dpi compares the current value with the dimensions given
        /// to SetAutoScaleDimensions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, global::System.Windows.Forms.AutoScaleMode e)
        {
            ((global::System.Windows.Forms.ContainerControl)c).AutoScaleMode = e;
        }
        /// <summary>
        /// Returns the light system face colour, a value SetControlBackColor can apply.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetControlLightColor()
        {
            return global::System.Drawing.SystemColors.ControlLight;
        }
        /// <summary>
        /// Children that leave BackColor unset show their parent's colour, so setting it on a
        /// container recolours them as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object c, global::System.Drawing.Color e)
        {
            ((global::System.Windows.Forms.Control)c).BackColor = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundLayout(object c, global::System.Windows.Forms.ImageLayout e)
        {
            ((global::System.Windows.Forms.Control)c).BackgroundImageLayout = e;
        }
        /// <summary>
        /// ClientSize excludes the title bar and borders, so setting 800 by 600 makes the outer
        /// Size larger by the frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object c, global::System.Drawing.Size e)
        {
            ((global::System.Windows.Forms.Form)c).ClientSize = e;
        }
        /// <summary>
        /// Returns the live child collection, which AddControlToCollection adds to; changes show at
        /// once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Controls;
        }
        /// <summary>
        /// Adding a control sets its Parent, and a control already inside another parent is removed
        /// from that parent first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object c, object e)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)c).Add((global::System.Windows.Forms.Control)e);
        }
        /// <summary>
        /// Looks the name up for the current UI culture, falling back to the neutral resources, and
        /// returns null when the name is missing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object e)
        {
            return ((global::System.Resources.ResourceManager)c).GetObject((string)e);
        }
        /// <summary>
        /// Needs a real Icon, so a Bitmap returned by GetResourceObject fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object c, object e)
        {
            ((global::System.Windows.Forms.Form)c).Icon = (global::System.Drawing.Icon)e;
        }
        /// <summary>
        /// False disables the maximize button on the title bar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object c, bool e)
        {
            ((global::System.Windows.Forms.Form)c).MaximizeBox = e;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIdentifier(object c, object e)
        {
            ((global::System.Windows.Forms.Control)c).Name = (string)e;
        }
        /// <summary>
        /// Takes effect only when set before the form is first shown; CenterScreen, for example,
        /// centres the form on the current display.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object c, global::System.Windows.Forms.FormStartPosition e)
        {
            ((global::System.Windows.Forms.Form)c).StartPosition = e;
        }
    }
}
