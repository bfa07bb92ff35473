/*
 * ClassOpenXml: the Open XML lookup that ClassPPTXML calls (written from its callers): a part of
 * the presentation found by its relationship id.
 */
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal static class ClassOpenXml
    {
        internal static OpenXmlPart GetPartById(PresentationDocument pd, string id)
        {
            return pd.PresentationPart.GetPartById(id);
        }
    }
}
