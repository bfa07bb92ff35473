/*
 * Scores one header task in a Word document. After loading the scoring rule, it picks one of three
 * checks from the rule's old value and first new value. One compares the second section's
 * even-page header text, and sometimes the alignment of the next story's first paragraph. The
 * others move the view into the current page header, select its content and check either the
 * inserted field's type or the paragraph alignment and text. A null rule, any mismatch or any
 * exception calls WriteError and returns 0; otherwise fltScor is returned.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;

namespace GalneRa;


internal partial class ClassWord
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private float Yemian_Yemei_YS(Document doc, Word_ScorePoint r)
    {
        WdParagraphAlignment alignment;
        WdFieldType fieldType;
        // A null rule is scored as an error before getruler is called, so no rule field is read.
        if (r == null)
        {
            WriteError(strBackError, strError);
            return 0f;
        }
        getruler(r);
        try
        {
            // The table entry held in lineBreak is removed from every text before it is compared,
            // so these marks never cause a mismatch.
            string lineBreak = StringTable.Get(26596);

            // The selection must be empty apart from lineBreak, and section 2's even-page header
            // must equal strNew2. If the document has fewer than two sections, Sections[2] throws
            // and the catch returns 0.
            if (ToText(strOld) == StringTable.Get(51936) && ToText(strNew1) == "")
            {
                if (ToText(doc.ActiveWindow.Selection.Text).Replace(lineBreak, "") != "")
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                if (doc.Sections[2].Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Text.Replace(lineBreak, "") != ToText(strNew2))
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                return fltScor;
            }

            if (ToText(strOld) == StringTable.Get(51936) && ToText(strNew1) == StringTable.Get(51936))
            {
                string evenHeader = doc.Sections[2].Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Text.Replace(lineBreak, "");
                // When strNew2 equals this entry, the header must be empty and no alignment is
                // checked.
                if (strNew2 == StringTable.Get(60972))
                {
                    if (evenHeader != "")
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }
                    return fltScor;
                }
                if (evenHeader != ToText(strNew2))
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                if (strNew3 == StringTable.Get(6650))
                {
                    // Alignment is read from the first paragraph of the story range after the
                    // selection and compared by its enum name with a table entry.
                    alignment = doc.ActiveWindow.Selection.Range.NextStoryRange.Paragraphs[1].Alignment;
                    if (alignment.ToString() != StringTable.Get(49720))
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }
                }
                return fltScor;
            }

            // Setting the seek view first makes SelectHeaderContent and the selection reads below
            // act on the header; an empty header fails at once.
            doc.ActiveWindow.ActivePane.View.SeekView = WdSeekView.wdSeekCurrentPageHeader;
            SelectHeaderContent(doc);
            if (ToText(doc.ActiveWindow.Selection.Text).Replace(lineBreak, "") == "")
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            string key = strNew1;
            string expectedFieldType = null;
            // Maps strNew1 to the name of the expected WdFieldType, and several keys share one
            // type. A key not listed leaves expectedFieldType null and falls through to the
            // alignment check.
            if (key == StringTable.Get(51908) || key == StringTable.Get(51816) || key == StringTable.Get(51882))
            {
                expectedFieldType = StringTable.Get(51744);
            }
            else if (key == StringTable.Get(51804) || key == StringTable.Get(51866))
            {
                expectedFieldType = StringTable.Get(51710);
            }
            else if (key == StringTable.Get(51892) || key == StringTable.Get(51916) || key == StringTable.Get(51832))
            {
                expectedFieldType = StringTable.Get(51770);
            }
            else if (key == StringTable.Get(51852) || key == StringTable.Get(51796))
            {
                expectedFieldType = StringTable.Get(51684);
            }

            if (expectedFieldType != null)
            {
                // Fields[1] throws when the selection holds no field, and the catch then returns
                // 0.
                fieldType = doc.ActiveWindow.Selection.Fields[1].Type;
                if (fieldType.ToString() != expectedFieldType)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                return fltScor;
            }

            if (key == StringTable.Get(51936))
            {
                // Alignment is checked only when strNew3 matches one of three entries; any other
                // value goes straight to the text comparison.
                string expectedAlignment = null;
                if (strNew3 == StringTable.Get(51948))
                {
                    expectedAlignment = StringTable.Get(49676);
                }
                else if (strNew3 == StringTable.Get(6650))
                {
                    expectedAlignment = StringTable.Get(49720);
                }
                else if (strNew3 == StringTable.Get(51962))
                {
                    expectedAlignment = StringTable.Get(49768);
                }

                if (expectedAlignment != null)
                {
                    alignment = doc.ActiveWindow.Selection.Paragraphs[1].Alignment;
                    if (alignment.ToString() != expectedAlignment)
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }
                }

                if (ToText(doc.ActiveWindow.Selection.Text).Replace(lineBreak, "") != ToText(strNew2))
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                return fltScor;
            }

            // Once the header is non-empty, a strNew1 that matches no branch gets full points.
            return fltScor;
        }
        catch
        {
            // An error raised by any check is scored the same as a mismatch.
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
