/*
 * PD: wraps the PresentationDocument that the graders open and finds a slide's part, or the slide
 * master behind a slide, by the slide's number (from 1, in show order).
 */
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal class PD
    {
        private readonly PresentationDocument document;

        internal PD(PresentationDocument document)
        {
            this.document = document;
        }

        public static implicit operator PD(PresentationDocument document)
        {
            return new PD(document);
        }

        internal object GetAppointedSlidePart(int slidePartIndex)
        {
            return ClassPPTXML.GetSlidePart(document, slidePartIndex);
        }

        internal object GetSlideMasterPartBySlidePartIndex(int slidePartIndex)
        {
            return ClassPPTXML.GetSlidePart(document, slidePartIndex)?.SlideLayoutPart?.SlideMasterPart;
        }
    }
}
