/*
 * Scores one page-setup item of a Word document. After getruler(r) runs, the method reads the
 * first page size element of the document's final section properties and checks it against the
 * paper size held in strNew1. Every failing path records an error through WriteError and returns
 * zero, and a passing check returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System.Xml.Linq;
using OpenXmlPowerTools;

namespace GalneRa
{
	partial class ClassWordXML
	{
		float Yemian_Zhixinfx(WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool lsV = false;
			if (r != null)
			{
				getruler(r);
			}
			else
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			try
			{
				SectionProperties sp = (SectionProperties)GetFinalSectionProperties(wd);
				IEnumerable<PageSize> ps = sp.Elements<PageSize>();
				PageSize lxA4 = ps.FirstOrDefault();
				// A section without a page size element passes only when A4 is required.
				if (lxA4 == null)
				{
					if (Equals(strNew1, "A4"))
					{
						lsV = true;
					}
				}
				else
				{
					if (lxA4.Orient == null)
					{
						if (Equals(strNew1, "A4"))
						{
							lsV = true;
						}
					}
					else
					{
						PageOrientationValues lxOrient = lxA4.Orient.Value;
						string lsO = lxOrient.ToString();
						// A required size other than A3 or A4 fails here, before the switch.
						if (!Equals(strNew1, "A3") && !Equals(strNew1, "A4"))
						{
							WriteError((string)strBackError, (string)strError);
							return 0;
						}
						switch (strNew1.ToString())
						{
							case "A3":
								if ((lsO == "Portrait" || lsO == "Landscape") && Yemian_PageSizeIsMm(lxA4, lsO, 297, 420))
								{
									lsV = true;
								}
								break;
							case "A4":
								if ((lsO == "Portrait" || lsO == "Landscape") && Yemian_PageSizeIsMm(lxA4, lsO, 210, 297))
								{
									lsV = true;
								}
								break;
						}
					}
				}
			}
			catch
			{
				// Any exception while reading the section properties scores zero.
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (lsV == false)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			return fltScor;
		}

		private static bool Yemian_PageSizeIsMm(PageSize p, string orient, double shortMm, double longMm)
		{
			double w = Math.Round(p.Width.Value * 25.4 / 1440);
			double h = Math.Round(p.Height.Value * 25.4 / 1440);
			return orient == "Landscape" ? (w == longMm && h == shortMm) : (w == shortMm && h == longMm);
		}
	}
}
