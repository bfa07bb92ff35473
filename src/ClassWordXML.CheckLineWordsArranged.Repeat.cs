/*
 * Scores one rule about the text direction of the document's final section. When the rule's
 * expected value (strNew1) is not TBRL, the section passes if it has no TextDirection element.
 * Otherwise its first TextDirection must match a stored literal. A pass returns fltScor; every
 * other outcome logs through WriteError and returns 0.
 */
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float CheckLineWordsArranged(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // c becomes true only when a check passes; a missing final section leaves it false and
            // falls through to a zero score.
            bool c = false;

            try
            {

                // A null rule is reported and scored zero before the document is read.
                if (r != null)
                {
                    getruler(r);
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                DocumentFormat.OpenXml.Wordprocessing.SectionProperties SectionProp1 = (DocumentFormat.OpenXml.Wordprocessing.SectionProperties)FindFinalSectionProperties(doc);

                //判斷是橫式還縱式文件
                if (SectionProp1 != null)
                {
                    IEnumerable<DocumentFormat.OpenXml.Wordprocessing.TextDirection> sectionTextDirections = SectionProp1.Elements<DocumentFormat.OpenXml.Wordprocessing.TextDirection>();
                    if (!StringEquals(strNew1, "TBRL"))
                    {
                        // An empty TextDirection set counts as the default horizontal layout.
                        if (sectionTextDirections == null || sectionTextDirections.Count() < 1)
                            c = true;
                    }
                    else if (sectionTextDirections != null && sectionTextDirections.Count() >= 1)
                    {
                        var TextDirection1 = sectionTextDirections.FirstOrDefault();
                        if (TextDirection1 != null && TextDirection1.Val != null)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TextDirectionValues TextDirection1new = TextDirection1.Val.Value;

                            // Only the first TextDirection is compared, by its enum name; any
                            // later ones are ignored.
                            if (StringEquals(TextDirection1new.ToString(), StringResources.Literals.e8Z2cyNK3(40452)))
                                c = true;
                        }
                    }
                }
            }

            catch
            {
                // Any exception thrown during the check also scores zero.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            if (c)
                return fltScor;

            WriteError((string)strBackError, (string)strError);
            return 0f;

        }
    }
}
