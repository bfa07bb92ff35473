/*
 * Wraps a PowerPoint automation session and a set of one-line accessors used when grading a
 * presentation against scoring rules. The constructor starts a PowerPoint application and blanks
 * the rule fields. getruler then copies one scoring rule's items into those fields and derives the
 * point value, and GetPPT opens the candidate's file in that same application. Each static helper
 * takes an untyped object, casts it to a string, an interop type or an enumerator, and returns one
 * property or result. A wrong argument type therefore fails with an InvalidCastException at run
 * time rather than at compile time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Runtime.CompilerServices;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace GalneRa
{
    partial class ClassPPT
    {
        //class new instance
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClassPPT()
        {
            // Every rule field starts as an empty string rather than null, so code that trims or
            // measures a field before any rule has been read gets an empty result instead of a
            // NullReferenceException.
            strSlider = "";
            strShape = "";
            strOld = "";
            strNew1 = "";
            strNew2 = "";
            strNew3 = "";
            strBackError = "";
            strfen = "";
            strError = "";
            strDescrErr = "";
            // Starts one PowerPoint automation instance for each ClassPPT; GetPPT opens files into
            // it, and the only call here that ends it is QuitApplication.
            myppt = new Microsoft.Office.Interop.PowerPoint.Application();
            intKG = 2;
        }
        /// <summary>
        /// Copies rule items 1 to 7, trimmed, into strSlider, strShape, strOld, strNew1, strNew2,
        /// strNew3 and strfen, then item 9 into strDescrErr; a null rule returns at once and leaves
        /// the previous rule's values in place.
        /// </summary>
        private void getruler(PPT_ScorePoint r)
        {
            if (r == null) { return; }
            // Each item is converted with ToString before trimming, so a null item throws instead
            // of producing an empty field.
            strSlider = TrimString(GetScorePointItem(r, 1).ToString());
            strShape = TrimString(GetScorePointItem(r, 2).ToString());
            strOld = TrimString(GetScorePointItem(r, 3).ToString());
            strNew1 = TrimString(GetScorePointItem(r, 4).ToString());
            strNew2 = TrimString(GetScorePointItem(r, 5).ToString());
            strNew3 = TrimString(GetScorePointItem(r, 6).ToString());
            strfen = TrimString(GetScorePointItem(r, 7).ToString());
            strDescrErr = TrimString(GetScorePointItem(r, 9).ToString());
            // fltScor is set from the points text only when it is non-empty: "2.5" gives 2.5,
            // while "" or all spaces gives 0. Non-numeric text throws a FormatException out of
            // getruler, and Convert.ToSingle reads the decimal separator of the current culture.
            if (GetStringLength(TrimString(strfen)) >= 1) { fltScor = StringToSingle(strfen); }
            else { fltScor = 0; }
            // strError is item 8 passed through ReplaceText together with a resource string and
            // item 9. Because it is assigned after fltScor, a points value that fails to parse
            // leaves strError holding the previous rule's message.
            strError = ReplaceText(TrimString(GetScorePointItem(r, 8).ToString()), StringResources.GetString(932), TrimString(GetScorePointItem(r, 9).ToString()));
        }
        /// <summary>
        /// Returns null without touching PowerPoint when the path is blank or whitespace only; any
        /// failure from Open propagates to the caller.
        /// </summary>
        private Presentation GetPPT(string strFile)
        {
            if (GetStringLength(TrimString(strFile)) < 1) { return null; }
            // The three msoFalse arguments open the file as not read-only, not untitled and
            // without a window.
            try
            {
                Presentation opened = ((_Application)myppt).Presentations.Open(strFile, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
                // The presentation Open returned is the one graded; an empty collection yields
                // null.
                if (((_Application)myppt).Presentations.Count > 0) { return opened; } else { return null; }
            }
            catch (Exception c) { throw c; }
        }
        /// <summary>
        /// Casts to List&lt;ScorePoint&gt;, so it takes the whole rule list, whereas
        /// GetScorePointItem casts to a single PPT_ScorePoint and reads one indexed item.
        /// </summary>
        internal static int GetScorePointCount(object c)
        {
            return ((List<ScorePoint>)c).Count;
        }
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }
        /// <summary>
        /// File.Delete does not throw when the file is absent, but it does throw on a null or empty
        /// path.
        /// </summary>
        internal static void DeleteFile(object c)
        {
            File.Delete((string)c);
        }
        internal static object GetScorePointItem(object c, int index)
        {
            return ((PPT_ScorePoint)c)[index];
        }
        /// <summary>
        /// A null string throws a NullReferenceException here, because the cast succeeds and Length
        /// is then read on null.
        /// </summary>
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        /// <summary>
        /// Uses the string == operator, which is ordinal and case-sensitive and treats two nulls as
        /// equal; StringNotEquals is its exact negation.
        /// </summary>
        internal static bool StringEquals(object c, object e)
        {
            return (string)c == (string)e;
        }
        internal static bool ReturnTrue()
        {
            return true;
        }
        internal static bool ReturnFalse()
        {
            return false;
        }
        internal static void ClosePresentation(object c)
        {
            ((PowerPoint._Presentation)c).Close();
        }
        internal static void QuitApplication(object c)
        {
            ((PowerPoint._Application)c).Quit();
        }
        /// <summary>
        /// Starts from a fixed seed and, for each UTF-16 char, XORs the char into the hash and
        /// multiplies by a fixed constant, with uint overflow wrapping modulo 2^32 in an unchecked
        /// context. Null returns 0, and an empty string returns the seed itself.
        /// </summary>
        internal static uint ComputeTextHash(object c)
        {
            string s = (string)c;
            uint hash = 0u;
            if (s != null)
            {
                hash = 2166136261u;
                for (int i = 0; i < s.Length; i++)
                {
                    // For a one-char string the result is (seed XOR char code) times the constant,
                    // truncated to 32 bits; because each step builds on the last, character order
                    // changes the result.
                    hash = (s[i] ^ hash) * 16777619u;
                }
            }
            return hash;
        }
        /// <summary>
        /// Convert.ToInt32 turns a null string into 0, throws FormatException on non-numeric text
        /// and throws OverflowException outside the int range; ToInt16, StringToSingle and
        /// StringToDouble behave the same way for their own types.
        /// </summary>
        internal static int ToInt32(object c)
        {
            return Convert.ToInt32((string)c);
        }
        internal static int GetSlideRangeCount(object c)
        {
            return ((PowerPoint.SlideRange)c).Count;
        }
        /// <summary>
        /// Returns the Office tri-state rather than bool, so results are compared with
        /// MsoTriState.msoTrue; the same holds for the other MsoTriState getters.
        /// </summary>
        internal static MsoTriState GetHasTextFrame(object c)
        {
            return ((PowerPoint.Shape)c).HasTextFrame;
        }
        internal static bool StringContains(object c, object e)
        {
            return ((string)c).Contains((string)e);
        }
        /// <summary>
        /// PowerPoint collections index from 1, so a Count of n means the valid indexes are 1 to n.
        /// </summary>
        internal static int GetShapesCount(object c)
        {
            return ((PowerPoint.Shapes)c).Count;
        }
        /// <summary>
        /// The second argument must be a char[]; the result is a string[] boxed as object, and
        /// adjacent separators produce empty entries.
        /// </summary>
        internal static object SplitString(object c, object e)
        {
            return ((string)c).Split((char[])e);
        }
        /// <summary>
        /// SlideID stays fixed for a slide when slides are reordered, while GetSlideIndex returns
        /// its current position counted from 1.
        /// </summary>
        internal static int GetSlideId(object c)
        {
            return ((PowerPoint._Slide)c).SlideID;
        }
        internal static int GetSlidesCount(object c)
        {
            return ((PowerPoint.Slides)c).Count;
        }
        internal static bool StringNotEquals(object c, object e)
        {
            return (string)c != (string)e;
        }
        internal static float GetFontSize(object c)
        {
            return ((PowerPoint.Font)c).Size;
        }
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }
        internal static float StringToSingle(object c)
        {
            return Convert.ToSingle((string)c);
        }
        internal static MsoTriState GetFontUnderline(object c)
        {
            return ((PowerPoint.Font)c).Underline;
        }
        internal static float GetShapeLeft(object c)
        {
            return ((PowerPoint.Shape)c).Left;
        }
        internal static float FloatToSingle(float c)
        {
            return Convert.ToSingle(c);
        }
        /// <summary>
        /// Narrowing a double to a float can lose precision, so the result may differ slightly from
        /// the double it came from.
        /// </summary>
        internal static float DoubleToSingle(double c)
        {
            return Convert.ToSingle(c);
        }
        internal static float GetShapeTop(object c)
        {
            return ((PowerPoint.Shape)c).Top;
        }
        internal static PpActionType GetAction(object c)
        {
            return ((PowerPoint.ActionSetting)c).Action;
        }
        /// <summary>
        /// IndexOf with a string argument uses culture-sensitive comparison and returns -1 when the
        /// text is absent; passing that -1 as the start to SubstringOf throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static int StringIndexOf(object c, object e)
        {
            return ((string)c).IndexOf((string)e);
        }
        /// <summary>
        /// Takes a start index and a length, not an end index: SubstringOf("Slide12", 5, 2) gives
        /// "12".
        /// </summary>
        internal static object SubstringOf(object c, int e, int i)
        {
            return ((string)c).Substring(e, i);
        }
        internal static MsoSegmentType GetSegmentType(object c)
        {
            return ((PowerPoint.ShapeNode)c).SegmentType;
        }
        internal static int GetNodesCount(object c)
        {
            return ((PowerPoint.ShapeNodes)c).Count;
        }
        /// <summary>
        /// Replaces every occurrence using ordinal matching; a null old value throws
        /// ArgumentNullException and an empty one throws ArgumentException.
        /// </summary>
        internal static object StringReplace(object c, object e, object i)
        {
            return ((string)c).Replace((string)e, (string)i);
        }
        internal static MsoTriState GetHasTable(object c)
        {
            return ((PowerPoint.Shape)c).HasTable;
        }
        internal static int GetColumnsCount(object c)
        {
            return ((PowerPoint.Columns)c).Count;
        }
        internal static int GetRowsCount(object c)
        {
            return ((PowerPoint.Rows)c).Count;
        }
        /// <summary>
        /// These enumerator helpers follow the IEnumerator contract: MoveNext must return true
        /// before GetCurrent is read, and DisposeObject releases the enumerator afterwards.
        /// </summary>
        internal static object GetCurrent(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }
        internal static float GetShapeHeight(object c)
        {
            return ((PowerPoint.Shape)c).Height;
        }
        internal static double StringToDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }
        internal static double Absolute(double c)
        {
            return Math.Abs(c);
        }
        internal static float GetShapeWidth(object c)
        {
            return ((PowerPoint.Shape)c).Width;
        }
        internal static bool MoveNext(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }
        internal static PpParagraphAlignment GetParagraphAlignment(object c)
        {
            return ((PowerPoint.ParagraphFormat)c).Alignment;
        }
        /// <summary>
        /// ToLower uses the current culture, so text compared after lowering depends on the
        /// machine's locale.
        /// </summary>
        internal static object ToLowerString(object c)
        {
            return ((string)c).ToLower();
        }
        internal static MsoTriState GetHasText(object c)
        {
            return ((PowerPoint.TextFrame)c).HasText;
        }
        internal static MsoPresetTextEffect GetPresetTextEffect(object c)
        {
            return ((PowerPoint.TextEffectFormat)c).PresetTextEffect;
        }
        internal static float IntToSingle(int c)
        {
            return Convert.ToSingle(c);
        }
        internal static MsoTextEffectAlignment GetTextEffectAlignment(object c)
        {
            return ((PowerPoint.TextEffectFormat)c).Alignment;
        }
        internal static float GetBoundWidth(object c)
        {
            return ((PowerPoint.TextRange)c).BoundWidth;
        }
        internal static double FloatToDouble(float c)
        {
            return Convert.ToDouble(c);
        }
        internal static MsoPresetTextEffectShape GetPresetShape(object c)
        {
            return ((PowerPoint.TextEffectFormat)c).PresetShape;
        }
        /// <summary>
        /// Animate tells whether the shape animates at all, AnimationOrder gives its place in the
        /// build order, and GetEntryEffect and GetTextUnitEffect read how it enters, all from the
        /// same AnimationSettings.
        /// </summary>
        internal static MsoTriState GetAnimate(object c)
        {
            return ((PowerPoint.AnimationSettings)c).Animate;
        }
        internal static int GetAnimationOrder(object c)
        {
            return ((PowerPoint.AnimationSettings)c).AnimationOrder;
        }
        internal static PpSlideLayout GetSlideLayout(object c)
        {
            return ((PowerPoint._Slide)c).Layout;
        }
        internal static short ToInt16(object c)
        {
            return Convert.ToInt16((string)c);
        }
        /// <summary>
        /// Convert.ToString on a double uses the current culture's decimal separator, so the text
        /// may not parse back the same way under another culture.
        /// </summary>
        internal static object DoubleToString(double c)
        {
            return Convert.ToString(c);
        }
        internal static int GetRgb(object c)
        {
            return ((PowerPoint.ColorFormat)c).RGB;
        }
        internal static PpColorSchemeIndex GetSchemeColor(object c)
        {
            return ((PowerPoint.ColorFormat)c).SchemeColor;
        }
        /// <summary>
        /// string.Concat treats a null argument as empty, so this never throws on null input.
        /// </summary>
        internal static object ConcatStrings(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }
        internal static PpEntryEffect GetEntryEffect(object c)
        {
            return ((PowerPoint.AnimationSettings)c).EntryEffect;
        }
        internal static PpTextUnitEffect GetTextUnitEffect(object c)
        {
            return ((PowerPoint.AnimationSettings)c).TextUnitEffect;
        }
        internal static int GetSlideIndex(object c)
        {
            return ((PowerPoint._Slide)c).SlideIndex;
        }
        internal static PpSlideShowType GetShowType(object c)
        {
            return ((PowerPoint.SlideShowSettings)c).ShowType;
        }
        internal static MsoTriState GetLoopUntilStopped(object c)
        {
            return ((PowerPoint.SlideShowSettings)c).LoopUntilStopped;
        }
        internal static MsoTriState GetShowWithNarration(object c)
        {
            return ((PowerPoint.SlideShowSettings)c).ShowWithNarration;
        }
        internal static MsoTriState GetShowWithAnimation(object c)
        {
            return ((PowerPoint.SlideShowSettings)c).ShowWithAnimation;
        }
        internal static MsoTriState GetDisplayMasterShapes(object c)
        {
            return ((PowerPoint._Slide)c).DisplayMasterShapes;
        }
        /// <summary>
        /// Each fill getter reads one property of the same FillFormat, and GetFillType reports
        /// which kind of fill the others describe.
        /// </summary>
        internal static MsoPresetTexture GetPresetTexture(object c)
        {
            return ((PowerPoint.FillFormat)c).PresetTexture;
        }
        internal static MsoFillType GetFillType(object c)
        {
            return ((PowerPoint.FillFormat)c).Type;
        }
        internal static MsoPatternType GetPattern(object c)
        {
            return ((PowerPoint.FillFormat)c).Pattern;
        }
        internal static MsoPresetGradientType GetPresetGradientType(object c)
        {
            return ((PowerPoint.FillFormat)c).PresetGradientType;
        }
        internal static MsoGradientStyle GetGradientStyle(object c)
        {
            return ((PowerPoint.FillFormat)c).GradientStyle;
        }
        internal static int GetGradientVariant(object c)
        {
            return ((PowerPoint.FillFormat)c).GradientVariant;
        }
        internal static PpBaselineAlignment GetBaseLineAlignment(object c)
        {
            return ((PowerPoint.ParagraphFormat)c).BaseLineAlignment;
        }
        /// <summary>
        /// A text range whose characters differ in shadow or underline reports msoTriStateMixed
        /// rather than true or false.
        /// </summary>
        internal static MsoTriState GetFontShadow(object c)
        {
            return ((PowerPoint.Font)c).Shadow;
        }
    }
}
