/*
 * Scores one table-formatting check against a Word document. The scored table's first TableLook is
 * compared with the first-row, last-row, first-column, last-column and banding flags in strNew1,
 * strNew2 and strNew3. The method returns fltScor on a match; otherwise it calls WriteError and
 * returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
namespace GalneRa
{
	internal partial class ClassWordXML
	{
		//============================表格属性==================================
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_TableLook(WordprocessingDocument wd, Word_ScorePoint r)
		{
			// Without a score point nothing can be checked, so it is scored 0.
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			bool flag = false;
			try
			{
				// Each of strNew1 to strNew3 is split at its first '-': "True-*" gives "True" and
				// "*". Without a '-', IndexOf returns -1 and Substring throws; the empty catch
				// then leaves flag false.
				string text = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf('-'));
				string text3 = strNew1.ToString().Substring(strNew1.ToString().IndexOf('-') + 1, strNew1.ToString().Length - strNew1.ToString().IndexOf('-') - 1);
				string text4 = strNew2.ToString().Substring(0, strNew2.ToString().IndexOf('-'));
				string text5 = strNew2.ToString().Substring(strNew2.ToString().IndexOf('-') + 1, strNew2.ToString().Length - strNew2.ToString().IndexOf('-') - 1);
				string text6 = strNew3.ToString().Substring(0, strNew3.ToString().IndexOf('-'));
				string text7 = strNew3.ToString().Substring(strNew3.ToString().IndexOf('-') + 1, strNew3.ToString().Length - strNew3.ToString().IndexOf('-') - 1);
				Table table = (Table)GetTableInDocument(wd, ParseInt(strStar));
				if (table != null)
				{
					IEnumerable<TableProperties> enumerable = table.Elements<TableProperties>();
					if (enumerable != null && Enumerable.Count<TableProperties>(enumerable) >= 1)
					{
						IEnumerable<TableLook> enumerable2 = Enumerable.FirstOrDefault<TableProperties>(enumerable).Elements<TableLook>();
						if (enumerable2 != null && Enumerable.Count<TableLook>(enumerable2) >= 1)
						{
							TableLook tableLook = Enumerable.FirstOrDefault<TableLook>(enumerable2);
							bool matched = true;
							// "*" skips a flag. A pair is tested only if one side is not "*", and
							// matched stops later pairs once one pair fails.
							if (text != "*" || text3 != "*")
							{
								flag = (text == "*" || LookFlag(tableLook, tableLook.FirstRow, 0x0020) == text)
									&& (text3 == "*" || LookFlag(tableLook, tableLook.LastRow, 0x0040) == text3);
								matched = flag;
							}
							if (matched && (text4 != "*" || text5 != "*"))
							{
								flag = (text4 == "*" || LookFlag(tableLook, tableLook.FirstColumn, 0x0080) == text4)
									&& (text5 == "*" || LookFlag(tableLook, tableLook.LastColumn, 0x0100) == text5);
								matched = flag;
							}
							if (matched && (text6 != "*" || text7 != "*"))
							{
								flag = (text6 == "*" || LookFlag(tableLook, tableLook.NoVerticalBand, 0x0400) == text6)
									&& (text7 == "*" || LookFlag(tableLook, tableLook.NoHorizontalBand, 0x0200) == text7);
							}
						}
					}
				}
			}
			catch
			{
			}
			// A missing table, missing properties or TableLook, or any exception all reach here
			// with flag false.
			if (!flag)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			return fltScor;
		}

		/// <summary>
		/// The explicit attribute wins; otherwise the hex Val is masked. For example, with "04A0",
		/// mask 0x0020 gives "True" and mask 0x0040 gives "False". The result is compared as
		/// bool.ToString text.
		/// </summary>
		private static string LookFlag(TableLook look, OnOffValue attr, int mask)
		{
			if (attr != null && attr.HasValue)
			{
				return attr.Value.ToString();
			}
			int packed = 0;
			if (look.Val != null && look.Val.HasValue)
			{
				packed = Convert.ToInt32(look.Val.Value, 16);
			}
			return ((packed & mask) != 0).ToString();
		}
	}
}
