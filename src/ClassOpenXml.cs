/*
 * ClassOpenXml: finds a part of the presentation by its relationship id.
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
