/*
 * A flat set of static helpers that take their arguments as plain objects, cast each one to the
 * expected WinForms, file-system, XML or question type, and pass the call straight to that
 * framework member or embedded resource. Their argument and return types line up so calls can
 * chain: a loaded XDocument feeds GetXElement, then GetXAttribute, GetXAttributeValue and
 * ParseInt. A ListView feeds GetListViewItems, AddListViewItem, GetListViewSubItems and
 * AddListViewSubItem. None of the helpers keep state. A wrong runtime type makes the cast throw
 * InvalidCastException, and a null target makes the member access throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using ZXing;
using ZXing.QrCode;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.GZip;
using GalneRa.Model;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// GetFiles lists only the files directly inside this directory, not in its subfolders, and
        /// throws DirectoryNotFoundException if the directory does not exist. The returned FileInfo
        /// elements can be passed to GetFullName.
        /// </summary>
        internal static object ListDirectoryFiles(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }

        /// <summary>
        /// Like ListDirectoryFiles, this looks only one level deep, returning the immediate
        /// subdirectories as a DirectoryInfo array.
        /// </summary>
        internal static object ListDirectorySubfolders(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }

        /// <summary>
        /// Both FileInfo and DirectoryInfo derive from FileSystemInfo, so items from either listing
        /// helper can be passed here. The result is the absolute path.
        /// </summary>
        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// The resource getters from here down return the embedded Properties.Resources entry of
        /// the same name typed as object, so callers must cast them to Image before use.
        /// </summary>
        internal static object GetFixTitleImage()
        {
            return Properties.Resources.FixTitle2;
        }

        internal static object GetPicExamImage()
        {
            return Properties.Resources.PicExamiMN1;
        }

        internal static object GetMainImage()
        {
            return Properties.Resources.Main;
        }

        /// <summary>
        /// Form.ActiveForm is null when no form of this application is active, and passing that
        /// null to SetWindowState would then throw.
        /// </summary>
        internal static object GetActiveForm()
        {
            return Form.ActiveForm;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static object GetMaxIconTwo()
        {
            return Properties.Resources.Max2;
        }

        internal static object GetMaxIconOne()
        {
            return Properties.Resources.Max1;
        }

        internal static object GetMinIconTwo()
        {
            return Properties.Resources.Min2;
        }

        internal static object GetMinIconOne()
        {
            return Properties.Resources.Min1;
        }

        internal static object GetUserNoteImageTwo()
        {
            return Properties.Resources.UserNote2;
        }

        internal static object GetScoreAnalysisImageTwo()
        {
            return Properties.Resources.ScoreAnalysis2;
        }

        internal static object GetChapterPracticeImageTwo()
        {
            return Properties.Resources.ChapterPractice2;
        }

        internal static object GetWebStationActiveImage()
        {
            return Properties.Resources.WebStation_active;
        }

        internal static object GetWebStationImage()
        {
            return Properties.Resources.WebStation;
        }

        internal static object GetBuyActiveCodeActiveImage()
        {
            return Properties.Resources.BuyActiveCode_active;
        }

        internal static object GetBuyActiveCodeImage()
        {
            return Properties.Resources.BuyActiveCode;
        }

        internal static object GetOnlineExamActiveImage()
        {
            return Properties.Resources.OnlineExam_active;
        }

        internal static object GetOnlineExamImage()
        {
            return Properties.Resources.OnlineExam;
        }

        internal static object GetConsultOnlineActiveImage()
        {
            return Properties.Resources.consultOnline_active;
        }

        internal static object GetConsultOnlineImage()
        {
            return Properties.Resources.consultOnline;
        }

        /// <summary>
        /// Returns whatever FrmUserNote.getUserNoteFormInstance returns; whether that is a new or
        /// reused form is decided inside that method.
        /// </summary>
        internal static object GetUserNoteForm()
        {
            return FrmUserNote.getUserNoteFormInstance();
        }

        /// <summary>
        /// Changes only the z-order among the control's siblings in its parent's control
        /// collection.
        /// </summary>
        internal static void RaiseControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static object GetShareFigureImageTwo()
        {
            return Properties.Resources.ShrColFig2;
        }

        internal static object GetShareFigureImageOne()
        {
            return Properties.Resources.ShrColFig1;
        }

        internal static object GetVideoPlayImageTwo()
        {
            return Properties.Resources.VideoPlay2;
        }

        /// <summary>
        /// Pair with GetSelectedIndexAt to read positions within the current selection.
        /// </summary>
        internal static object GetListViewSelectedIndices(object listView)
        {
            return ((ListView)listView).SelectedIndices;
        }

        /// <summary>
        /// Position counts within the selection, not the whole list: with items 2 and 5 selected,
        /// position 1 returns 5. Valid positions run from 0 to the selection count minus one.
        /// </summary>
        internal static int GetSelectedIndexAt(object indices, int position)
        {
            return ((ListView.SelectedIndexCollection)indices)[position];
        }

        /// <summary>
        /// The cast needs exactly List&lt;int&gt;; Clear empties the list but keeps its capacity.
        /// </summary>
        internal static void ClearIntList(object list)
        {
            ((List<int>)list).Clear();
        }

        internal static void ClearStringList(object list)
        {
            ((List<string>)list).Clear();
        }

        /// <summary>
        /// XDocument.Load reads the string as a file path or URI and throws if the file is missing
        /// or the XML is malformed.
        /// </summary>
        internal static object LoadXDocument(object path)
        {
            return System.Xml.Linq.XDocument.Load((string)path);
        }

        /// <summary>
        /// Returns the first direct child with that name, or null when none exists. The name must
        /// already be an XName object, because casting an object holding a plain string to XName
        /// fails.
        /// </summary>
        internal static object GetXElement(object container, object name)
        {
            return ((System.Xml.Linq.XContainer)container).Element((System.Xml.Linq.XName)name);
        }

        /// <summary>
        /// Attribute returns null when the attribute is absent, and passing that null on to
        /// GetXAttributeValue then throws.
        /// </summary>
        internal static object GetXAttribute(object element, object name)
        {
            return ((System.Xml.Linq.XElement)element).Attribute((System.Xml.Linq.XName)name);
        }

        internal static object GetXAttributeValue(object attribute)
        {
            return ((System.Xml.Linq.XAttribute)attribute).Value;
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, throws FormatException for non-numeric
        /// text, and throws OverflowException outside the Int32 range. For example, "42" gives 42.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Value joins the text of all descendant text nodes, so
        /// &lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;/a&gt; yields "xy".
        /// </summary>
        internal static object GetXElementValue(object element)
        {
            return ((System.Xml.Linq.XElement)element).Value;
        }

        /// <summary>
        /// MoveNext returns false once the enumerator passes the last element, and Current should
        /// only be read after a true result.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static int GetIntListCount(object list)
        {
            return ((List<int>)list).Count;
        }

        internal static object GetListViewItems(object listView)
        {
            return ((ListView)listView).Items;
        }

        internal static void ClearListViewItems(object items)
        {
            ((ListView.ListViewItemCollection)items).Clear();
        }

        /// <summary>
        /// string.Concat with one object returns an empty string for null and otherwise the
        /// object's ToString result, so 5 becomes "5".
        /// </summary>
        internal static object ConcatObjects(object value)
        {
            return string.Concat(value);
        }

        /// <summary>
        /// Returns the newly created ListViewItem. Its SubItems[0] already holds this same text, so
        /// subitems added afterwards start at index 1.
        /// </summary>
        internal static object AddListViewItem(object items, object text)
        {
            return ((ListView.ListViewItemCollection)items).Add((string)text);
        }

        internal static object GetListViewItemAt(object items, int index)
        {
            return ((ListView.ListViewItemCollection)items)[index];
        }

        internal static object GetListViewSubItems(object item)
        {
            return ((ListViewItem)item).SubItems;
        }

        internal static object AddListViewSubItem(object subItems, object text)
        {
            return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
        }

        /// <summary>
        /// Null arguments count as empty strings, so ("Q", null) gives "Q".
        /// </summary>
        internal static object ConcatTwoObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Parsing uses the current culture. "3.5" gives 3.5 where '.' is the decimal separator,
        /// but 35 where '.' is a group separator.
        /// </summary>
        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Math.Round uses round-half-to-even by default, so 0.125 rounded to 2 digits gives 0.12,
        /// not 0.13. The digits argument must be from 0 to 15.
        /// </summary>
        internal static double RoundDouble(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Formats with the current culture, so text produced here parses back through ParseDouble
        /// only under the same culture.
        /// </summary>
        internal static object DoubleToString(double value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Index 0 is the item's own text; added subitems follow from 1.
        /// </summary>
        internal static object GetListViewSubItemAt(object subItems, int index)
        {
            return ((ListViewItem.ListViewSubItemCollection)subItems)[index];
        }

        internal static object GetSubItemText(object subItem)
        {
            return ((ListViewItem.ListViewSubItem)subItem).Text;
        }

        internal static void SetSubItemText(object subItem, object text)
        {
            ((ListViewItem.ListViewSubItem)subItem).Text = (string)text;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// The item color also shows on its subitems only while the item's UseItemStyleForSubItems
        /// is true, which is the default.
        /// </summary>
        internal static void SetListViewItemForeColor(object item, Color color)
        {
            ((ListViewItem)item).ForeColor = color;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// Every int converts to double exactly, so no precision is lost before later arithmetic.
        /// </summary>
        internal static double IntToDouble(int value)
        {
            return Convert.ToDouble(value);
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        /// <summary>
        /// Location is measured from the top-left corner of the parent's client area.
        /// </summary>
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static object GetActivateQuestionImageTwo()
        {
            return Properties.Resources.ActivateQuestion2;
        }

        internal static object GetActivateQuestionImageOne()
        {
            return Properties.Resources.ActivateQuestion1;
        }

        internal static object GetLogOutImageTwo()
        {
            return Properties.Resources.LogOut2;
        }

        internal static object GetLogOutImageOne()
        {
            return Properties.Resources.LogOut1;
        }

        internal static object GetClickLogImageTwo()
        {
            return Properties.Resources.ClickLog2;
        }

        internal static object GetClickLogImageOne()
        {
            return Properties.Resources.ClickLog1;
        }

        internal static object GetMainMainImage()
        {
            return Properties.Resources.MainMain;
        }

        /// <summary>
        /// The ChooseQuestion accessors from here down read one property each.
        /// </summary>
        internal static object GetQuestionTitle(object question)
        {
            return ((ChooseQuestion)question).QuestionTitle;
        }

        /// <summary>
        /// ToLower uses the current culture. Because Contains in ContainsText compares ordinally
        /// and case-sensitively, lowering both sides first makes a match ignore case: "Abc" and "B"
        /// become "abc" and "b", which match.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool ContainsText(object text, object part)
        {
            return ((string)text).Contains((string)part);
        }

        internal static char GetCorrectOption(object question)
        {
            return ((ChooseQuestion)question).Correct_option;
        }

        internal static object GetOptionA(object question)
        {
            return ((ChooseQuestion)question).A_Option;
        }

        internal static object GetOptionB(object question)
        {
            return ((ChooseQuestion)question).B_Option;
        }

        internal static object GetOptionC(object question)
        {
            return ((ChooseQuestion)question).C_Option;
        }

        internal static object GetOptionD(object question)
        {
            return ((ChooseQuestion)question).D_Option;
        }

        internal static object GetOptionDescription(object question)
        {
            return ((ChooseQuestion)question).Option_Description;
        }

        internal static void ClearQuestionList(object list)
        {
            ((List<ChooseQuestion>)list).Clear();
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// If a later part is a rooted path, Path.Combine discards the parts before it, and a null
        /// part throws ArgumentNullException. On Windows ("a", "b", "c", "d.xml") gives
        /// a\b\c\d.xml.
        /// </summary>
        internal static object CombinePathFour(object first, object second, object third, object fourth)
        {
            return Path.Combine((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Together with ResolveTypeHandle, this turns an int token into a Type, such as the one an
        /// XmlSerializer is built for.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Reads from the stream's current position. It throws InvalidOperationException when the
        /// XML does not match the serializer's type, and the object it returns must be cast by the
        /// caller.
        /// </summary>
        internal static object DeserializeFromStream(object serializer, object stream)
        {
            return ((XmlSerializer)serializer).Deserialize((Stream)stream);
        }

        internal static bool IsListViewItemSelected(object item)
        {
            return ((ListViewItem)item).Selected;
        }

        internal static void SetControlToolTip(object toolTip, object control, object caption)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)caption);
        }

        internal static void SetToolTipIsBalloon(object toolTip, bool isBalloon)
        {
            ((ToolTip)toolTip).IsBalloon = isBalloon;
        }

        internal static int GetListViewItemCount(object items)
        {
            return ((ListView.ListViewItemCollection)items).Count;
        }

        /// <summary>
        /// The XName includes the namespace as well as the local name.
        /// </summary>
        internal static object GetXElementName(object element)
        {
            return ((System.Xml.Linq.XElement)element).Name;
        }

        internal static object GetOpeQueSeaImageTwo()
        {
            return Properties.Resources.OpeQueSea2;
        }

        /// <summary>
        /// The color getters let callers pass Color values alongside the object-typed controls.
        /// </summary>
        internal static Color GetDodgerBlueColor()
        {
            return Color.DodgerBlue;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static object GetOperationTrainImageTwo()
        {
            return Properties.Resources.OperationTrain2;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any result other than None closes the dialog.
        /// </summary>
        internal static void SetFormDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        internal static Color GetLavenderColor()
        {
            return Color.Lavender;
        }

        internal static void SetListViewItemBackColor(object item, Color color)
        {
            ((ListViewItem)item).BackColor = color;
        }

        internal static object GetMainStartImageTwo()
        {
            return Properties.Resources.MainStart2;
        }

        internal static object GetMainStartImageOne()
        {
            return Properties.Resources.MainStart1;
        }

        internal static object GetPicServiceInfoImageTwo()
        {
            return Properties.Resources.picServiceInfo2;
        }

        /// <summary>
        /// Dispose(bool) is protected, so it can be reached only from inside this class; true also
        /// releases managed components. The cast needs a FrmPelteTiaMain, not just any Form.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmPelteTiaMain)form).Dispose(disposing);
        }

        /// <summary>
        /// Forwards the token to MetadataResolution.MetadataTokenResolver and returns the handle it
        /// gives back.
        /// </summary>
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }

        /// <summary>
        /// Each BeginInit must be followed by a matching EndInit on the same component before its
        /// initialization is complete.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout calls nest, and layout resumes only after a matching ResumeLayout for each
        /// one.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout, so the same pairing with ResumeLayout applies.
        /// </summary>
        internal static void SuspendControlLayoutAlt(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        /// <summary>
        /// The cast needs a Cursor, such as the object returned by GetHandCursor.
        /// </summary>
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetPictureBoxSizeMode(object pictureBox, PictureBoxSizeMode mode)
        {
            ((PictureBox)pictureBox).SizeMode = mode;
        }

        /// <summary>
        /// The tab index orders keyboard focus only while TabStop is true, which
        /// SetPictureBoxTabStop controls.
        /// </summary>
        internal static void SetPictureBoxTabIndex(object pictureBox, int index)
        {
            ((PictureBox)pictureBox).TabIndex = index;
        }

        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }
    }
}
