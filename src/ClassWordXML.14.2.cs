using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
	internal partial class ClassWordXML
	{
		#region Biaoge XML
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Biaoge_Hanggao(WordprocessingDocument wd, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			getruler(r);
			char[] split = { '-' };
			string[] RangeStar = strStar.ToString().Split(split);
			string[] RangeEnd = strEnd.ToString().Split(split);
			if (RangeStar.Length != 3) { WriteError((string)strBackError, (string)strError); return 0; }
			if (RangeEnd.Length != 3) { WriteError((string)strBackError, (string)strError); return 0; }
			if (Convert.ToInt32(RangeEnd[0]) < Convert.ToInt32(RangeStar[0])
			    || Convert.ToInt32(RangeEnd[1]) < Convert.ToInt32(RangeStar[1])
			    || Convert.ToInt32(RangeEnd[2]) < Convert.ToInt32(RangeStar[2]))
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			string ss=strNew1.ToString().Replace("cm","");
			bool isRight = false;
			try
			{
				Table table = (Table)GetTableInDocument(wd, Convert.ToInt32(RangeStar[0]));
				if (table != null)
				{
					int n = Convert.ToInt32(RangeStar[1]);
					while (n <= Convert.ToInt32(RangeEnd[1]))
					{
						IEnumerable<TableRow> rows = table.Elements<TableRow>();
						if (rows.Count() < Convert.ToInt32(RangeStar[2])) break;
						TableRow row = rows.ElementAt(n - 1);
						if (row.TableRowProperties != null)
						{
							IEnumerable<TableRowHeight> rhs = row.TableRowProperties.Elements<TableRowHeight>();
							if (rhs.Count() < 1) break;
							TableRowHeight rh = rhs.FirstOrDefault();
							if (rh.Val != null)
							{
								double height = Math.Round((rh.Val.Value / 567.0), 2);
								int tookConsole = Convert.ToInt32(strOld);
								if (tookConsole == 0)
								{
									if (Math.Abs(height - Convert.ToDouble(ss)) < 0.00001)
									{
										isRight = true;
									}
								}
								else if (tookConsole == 1)
								{
									if (height > Convert.ToDouble(ss))
									{
										isRight = true;
									}
								}
							}
						}
						n++;
					}
				}
			} catch
			  {
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (isRight) return fltScor;
			WriteError((string)strBackError, (string)strError);
			return 0;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Biaoge_DuiQifs(WordprocessingDocument wd, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			getruler(r);
			bool isRight = false;
			try
			{
				Table table = (Table)GetTableInDocument(wd, Convert.ToInt32(strStar));
				if (table != null)
				{
					IEnumerable<TableProperties> tps = table.Elements<TableProperties>();
					TableProperties tp = tps.FirstOrDefault();
					if (tp != null)
					{
						if (tp.TableJustification != null)
						{
							string str = (string)tp.TableJustification.Val;
							if (strNew1.ToString() == "居中")
							{
								if (str == "center") isRight = true;
							}
							else if (strNew1.ToString() == "右侧")
							{
								if (str == "right") isRight = true;
							}
						}
						else
						{
							TablePositionProperties tpp = tp.Elements<TablePositionProperties>().FirstOrDefault();
							if (tpp == null || tpp.TablePositionXAlignment == null)
							{
								if (strNew1.ToString() == "左对齐") isRight = true;
							}
							else if (strNew1.ToString() == "居中")
							{
								HorizontalAlignmentValues HorAlign = tpp.TablePositionXAlignment.Value;
								if (HorAlign.ToString() == "Center") isRight = true;
							}
							else if (strNew1.ToString() == "右侧")
							{
								HorizontalAlignmentValues HorAlign = tpp.TablePositionXAlignment.Value;
								if (HorAlign.ToString() == "Right") isRight = true;
							}
						}
					}
				}
			} catch
			  {
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (isRight) return fltScor;
			WriteError((string)strBackError, (string)strError);
			return 0;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Biaoge_IndentationLeft(WordprocessingDocument wd, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			getruler(r);
			bool isRight = false;
			try {
				Table table = (Table)GetTableInDocument(wd, Convert.ToInt32(strStar));
				if (table != null)
				{
					TableProperties tp = table.Elements<TableProperties>().FirstOrDefault();
					if (tp != null && tp.TableJustification == null)
					{
						TableIndentation ti = tp.Elements<TableIndentation>().FirstOrDefault();
						if (ti != null)
						{
							if (strNew1.ToString().Contains("cm"))
							{
								strNew1 = strNew1.ToString().Replace("cm", "");
							}
							else
							{
								strNew1 = Convert.ToString(Convert.ToDouble(strNew1) * 567);
							}
							if (strOld.ToString() == "0")
							{
								if (Math.Abs(Convert.ToInt32(ti.Width.Value) / 567.0 - Convert.ToDouble(strNew1)) <= 0.01) isRight = true;
							}
							if (strOld.ToString() == "1")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 > Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "2")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 < Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "3")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 >= Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "4")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 <= Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "5")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 != Convert.ToDouble(strNew1)) isRight = true;
							}
						}
					}
				}
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (isRight) return fltScor;
			WriteError((string)strBackError, (string)strError);
			return 0;
		}
		#endregion
	}
	
}
