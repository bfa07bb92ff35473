/*
 * Scores one chart-axis point. It calls getruler(r) before reading any rule field, then takes the
 * first sheet name in strSheet that resolves to a part and follows that part's drawings to the
 * first chart's plot area. It then picks a value axis and either compares the axis scaling's
 * minimum or maximum with strNew3 as a number, or searches the axis XML for strNew3 framed by
 * fixed text. Each failure, including any exception, calls WriteError with strBackError and
 * strError and returns 0; only a match returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
	internal partial class ClassExcelXML
	{
		/// <summary>
		///        对指定工作表中第一个图表的数值轴刻度进行判分：按要求比较最小值、最大值或数值轴的设置，
		///        与标准答案一致时返回该评分点的分值，否则记录错误并返回 0。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float CheckAppointedChartcalibration(SpreadsheetDocument sd, Excel_ScorePoint r)
		{
			// flag marks a pass, while flag2 records that num really holds a minimum or maximum
			// read from the scaling, so the default 0.0 is never compared on its own.
			bool flag = false;
			double num = 0.0;
			bool flag2 = false;
			try
			{
				if (r == null)
				{
					WriteError(strBackError, strError);
					return 0f;
				}
				getruler(r);
				string sheetName = "";
				// strSheet can list several candidate sheet names separated by '|'; for "A|B"
				// where only B resolves, B is used.
				string[] array = strSheet.Split(new char[]
				{
					'|'
				});
				for (int j = 0; j < array.Length; j++)
				{
					string text = array[j];
					if (GetAppointedOpenXmlPartBySheetName(sd, text) != null)
					{
						sheetName = text;
						break;
					}
				}
				if (sheetName == "")
				{
					WriteError(strBackError, strError);
					return 0f;
				}
				OpenXmlPart m = GetAppointedOpenXmlPartBySheetName(sd, sheetName);
				if (m == null)
				{
					WriteError(strBackError, strError);
					return 0f;
				}
				DrawingsPart drawingsPart;
				// Any part that is not a WorksheetPart is cast to ChartsheetPart, so both a chart
				// sheet and a worksheet that holds a chart are reached through their DrawingsPart.
				if (m is WorksheetPart)
				{
					drawingsPart = ((WorksheetPart)m).DrawingsPart;
				}
				else
				{
					drawingsPart = ((ChartsheetPart)m).DrawingsPart;
				}
				// Each step yields null when the previous one is missing, so a sheet with no
				// drawing, chart part or chart ends at the single plotArea check.
				IEnumerable<ChartPart> chartParts = (drawingsPart != null) ? drawingsPart.ChartParts : null;
				ChartPart chartPart = (chartParts != null) ? chartParts.FirstOrDefault<ChartPart>() : null;
				ChartSpace chartSpace = (chartPart != null) ? chartPart.ChartSpace : null;
				IEnumerable<Chart> enumerable = (chartSpace != null) ? chartSpace.Elements<Chart>() : null;
				Chart chart = (enumerable != null) ? enumerable.FirstOrDefault<Chart>() : null;
				PlotArea plotArea = (chart != null) ? chart.PlotArea : null;
				if (plotArea == null)
				{
					WriteError(strBackError, strError);
					return 0f;
				}
				IEnumerable<ValueAxis> valueAxises = plotArea.Elements<ValueAxis>();
				if (valueAxises == null)
				{
					WriteError(strBackError, strError);
					return 0f;
				}
				ValueAxis valueAxis;
				Scaling scaling;
				// One rule value selects the first value axis; any other value starts from the
				// last one, which differs from the first when the chart has a secondary axis.
				if (strNew1 == Localization.Messages.e8Z2cyNK3(10892))
				{
					valueAxis = valueAxises.FirstOrDefault<ValueAxis>();
					if (valueAxis == null || GetValueAxisScaling(valueAxis) == null)
					{
						WriteError(strBackError, strError);
						return 0f;
					}
					scaling = (Scaling)GetValueAxisScaling(valueAxis);
					if (scaling == null)
					{
						WriteError(strBackError, strError);
						return 0f;
					}
				}
				else
				{
					valueAxis = valueAxises.LastOrDefault<ValueAxis>();
					if (valueAxis == null || GetValueAxisScaling(valueAxis) == null)
					{
						WriteError(strBackError, strError);
						return 0f;
					}
					scaling = (Scaling)GetValueAxisScaling(valueAxis);
					if (scaling == null)
					{
						WriteError(strBackError, strError);
						return 0f;
					}
					// When the last axis's scaling has no minimum element, the first axis and its
					// scaling replace it.
					if (GetMinAxisValue(scaling) == null)
					{
						ValueAxis valueAxis2 = valueAxises.FirstOrDefault<ValueAxis>();
						if (valueAxis2 == null || GetValueAxisScaling(valueAxis2) == null)
						{
							WriteError(strBackError, strError);
							return 0f;
						}
						Scaling scaling2 = (Scaling)GetValueAxisScaling(valueAxis2);
						if (scaling2 == null)
						{
							WriteError(strBackError, strError);
							return 0f;
						}
						scaling = scaling2;
						valueAxis = valueAxis2;
					}
				}
				string strNew = strNew2;
				if (strNew == Localization.Messages.e8Z2cyNK3(10898))
				{
					if (GetMinAxisValue(scaling) != null && (DoubleValue)GetDoubleValue(GetMinAxisValue(scaling)) != null)
					{
						num = ((DoubleValue)GetDoubleValue(GetMinAxisValue(scaling))).Value;
						flag2 = true;
					}
				}
				else if (strNew == Localization.Messages.e8Z2cyNK3(10908))
				{
					if (GetMaxAxisValue(scaling) != null && (DoubleValue)GetDoubleValue(GetMaxAxisValue(scaling)) != null)
					{
						num = ((DoubleValue)GetDoubleValue(GetMaxAxisValue(scaling))).Value;
						flag2 = true;
					}
				}
				else if (strNew == Localization.Messages.e8Z2cyNK3(10918))
				{
					// The axis inner XML has one fixed substring removed before the search, so
					// this branch tests the raw markup text rather than a parsed value.
					string innerXml = ((string)GetElementInnerXml(valueAxis)).Replace(Localization.Messages.e8Z2cyNK3(630), "");
					if (ContainsText(innerXml, Localization.Messages.e8Z2cyNK3(10942) + strNew3 + Localization.Messages.e8Z2cyNK3(10980)))
					{
						flag = true;
					}
				}
				else if (strNew == Localization.Messages.e8Z2cyNK3(10930))
				{
					string innerXml = ((string)GetElementInnerXml(valueAxis)).Replace(Localization.Messages.e8Z2cyNK3(630), "");
					if (ContainsText(innerXml, Localization.Messages.e8Z2cyNK3(10986) + strNew3 + Localization.Messages.e8Z2cyNK3(10980)))
					{
						flag = true;
					}
				}
				// The comparison is exact equality with ParseDouble(strNew3), with no tolerance,
				// and applies only when the minimum or maximum branch found a value.
				if (flag2 && num == ParseDouble(strNew3))
				{
					flag = true;
				}
			}
			catch
			{
				// Any exception in the lookups, casts or parsing counts as a failed point instead
				// of propagating.
				WriteError(strBackError, strError);
				return 0f;
			}
			if (!flag)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			// fltScor is returned as the point's full score.
			return fltScor;
		}
	}
}
