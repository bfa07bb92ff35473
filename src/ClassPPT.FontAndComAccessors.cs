/*
 * Wraps single reads of PowerPoint and Office interop properties, plus value conversion, string
 * joining, file appends and COM object creation, in small static methods. Callers pass font,
 * transition or collection objects as object, and each method casts them to the interop type it
 * expects, so a wrong type throws InvalidCastException. Creating a COM object takes two calls in
 * order: GetTypeFromClsid, then CreateComInstance with the Type it returned. Every method is
 * marked NoInlining, so the JIT keeps each one as a separate call.
 */
namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// Font flags come back as MsoTriState rather than bool, so text with mixed formatting can
        /// report a third, mixed value instead of true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static 
        Microsoft.Office.Core.MsoTriState GetFontEmboss(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).Emboss;}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Core.MsoTriState GetFontSuperscript(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).Superscript;}
        /// <summary>
        /// The offset is a float, and ToInt32 below can turn it into an integer when one is needed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        float GetFontBaselineOffset(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).BaselineOffset;}
        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even: 2.5 gives 2 and 3.5
        /// gives 4. NaN or values outside the int range throw OverflowException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        int ToInt32(float c) {return System.Convert.ToInt32(c);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Core.MsoTriState GetFontSubscript(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).Subscript;}
        /// <summary>
        /// These two getters cast to the Office core Font2 type, not the PowerPoint Font, so the
        /// caller must pass a Font2 object or the cast fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        float GetFont2Spacing(object c) {return ((Microsoft.Office.Core.Font2)c).Spacing;}
        [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        float GetFont2Kerning(object c) {return ((Microsoft.Office.Core.Font2)c).Kerning;}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Core.MsoTriState GetFontItalic(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).Italic;}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Core.MsoTriState GetFontBold(object c) {return ((Microsoft.Office.Interop.PowerPoint.Font)c).Bold;}
        /// <summary>
        /// The object passed in must be a SlideShowTransition.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Interop.PowerPoint.PpEntryEffect GetTransitionEntryEffect(object c) {return ((Microsoft.Office.Interop.PowerPoint.SlideShowTransition)c).EntryEffect;}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        Microsoft.Office.Interop.PowerPoint.PpTransitionSpeed GetTransitionSpeed(object c) {return ((Microsoft.Office.Interop.PowerPoint.SlideShowTransition)c).Speed;}
        /// <summary>
        /// The newline is returned as object so it can be passed straight to ConcatStrings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        object GetNewLine() {return (System.Environment.NewLine);}
        /// <summary>
        /// Both arguments are cast to string, so any other type throws. AppendAllText creates the
        /// file when it does not exist, and appends to it otherwise.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        void AppendTextToFile(object c, object e) {System.IO.File.AppendAllText((string)c, (string) (e));}
        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null, "b") gives "ab".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        object ConcatStrings(object c, object e, object i) {return string.Concat((string)c, (string)e, (string)i);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        int GetPresentationCount(object c) {return ((Microsoft.Office.Interop.PowerPoint.Presentations)c).Count;}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        void InitializeRuntime() {eIQAJ3BrGWBNhiB9AM.edJcH9OrQ64WNrbZRf.NZFkUAOzGAGcl();}
        /// <summary>
        /// GetTypeFromCLSID still returns a Type for a class id that is not registered, so the
        /// failure only appears when CreateComInstance is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static 
        System.Type GetTypeFromClsid(System.Guid c) {return System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(c);}
        /// <summary>
        /// Activator.CreateInstance creates the COM object that the Type from GetTypeFromClsid
        /// refers to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static
        object CreateComInstance(System.Type c) {return System.Activator.CreateInstance(c);}
    }
}
