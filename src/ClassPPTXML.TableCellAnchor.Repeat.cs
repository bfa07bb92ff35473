/*
 * Scores whether a slide table cell's text anchor matches strShape. After getruler(r), the cell is
 * resolved from strSlider, strNew1 and strNew2, and the method returns fltScor on a match or logs
 * an error and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa {
    internal partial class ClassPPTXML {
        public float CheckAppointedTableCellAnchorPropertyInAppointedSlidePartTable(PresentationDocument pd, PPT_ScorePoint r) {
            bool bl_volume = false;
            try {
                if(r == null) {
                    WriteError((string)strBackError, (string)strError);

                    float rst = 0;
                    return rst;
                } else {
                    getruler(r);

                    TableCell tc = (TableCell)ResolveTableCell(pd, strSlider, ParseInt(strNew1), ParseInt(strNew2));

                    // A missing cell, properties or anchor leaves bl_volume false, which yields 0.
                    if(tc != null && tc.TableCellProperties != null && tc.TableCellProperties.Anchor != null) {
                        TextAnchoringTypeValues tatv = tc.TableCellProperties.Anchor.Value;

                        // Compares the enum's name string, not its numeric value.
                        if(AreStringsEqual(tatv.ToString(), strShape)) {
                            bl_volume = true;
                        }
                    }
                }
            } catch {
            }

            // Exceptions swallowed above also end here, scoring zero.
            if(!bl_volume) {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            return fltScor;
        }
    }
}
