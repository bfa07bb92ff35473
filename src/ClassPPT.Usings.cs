using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using MSPPT = DocumentFormat.OpenXml.Presentation;
using Microsoft.Office.Interop.PowerPoint;

namespace GalneRa
{
    partial class ClassPPT
    {
    }
}
