/*
 * Tests whether a cell's format, or every format in the workbook when no style index is found for
 * the cell, carries a chosen border side in a chosen style. The cell's style index selects an
 * entry in the stylesheet's cell formats, and that entry's BorderId selects a border from
 * GetBorderArray. The side is picked by matching the kind against resource strings. With
 * _isNeedSet true the side must have child elements and a matching style; with false it must have
 * none and a differing style. An empty style matches any style.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression; //.Net4.5內建函式庫
using System.Linq;
using System.Data.SqlClient;
using System.Management;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting; //新增統計圖參照項目

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 函數功能:查找相對應Sheeet,是否有指定要改的格子Index,且該格子有邊框
        /// 參數說明1:指定使用的SpreadSheet
        /// 參數說明2:預查找的Excel Sheet名稱
        /// 參數說明3:預查找的Excel Cell站位
        /// 參數說明4:預查找的邊框類型(上、下....)
        /// 參數說明5:預查找的邊框型式(虛線/實線...)
        /// 參數說明6:是否需要在使用此函數，且存有想查找的邊框，修改真偽為Default(false)
        /// </summary>
        //檢查指定要改的格子Index是否有 :邊框型式/該格子樣式格式
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool CheckAppointedCellIsSetAppointedKindBorder(object _SpreadSheet, object _SheetName, object _CellIndex, object _BorderKind, object _BorderStyle, bool _isNeedSet)
        {
            bool _isAppointedBorderFindInSlectedWpBorderOrNot = false;
            int _lCellIndexInAppointedWorkPage = -1;
            //取得該工作表中，指定儲存格的數字型號
            _lCellIndexInAppointedWorkPage = GetAppointedCellStyleIndex2(_SpreadSheet, _SheetName, _CellIndex);
            DocumentFormat.OpenXml.Spreadsheet.CellFormat[] _CellFormatList = null;
            DocumentFormat.OpenXml.Spreadsheet.CellFormat _CellFormatObject = null;
            _CellFormatList = ((SpreadsheetDocument)_SpreadSheet).WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ToArray();
            if (_CellFormatList == null)
            {
                return _isAppointedBorderFindInSlectedWpBorderOrNot;
            }
            List<DocumentFormat.OpenXml.Spreadsheet.CellFormat> _CandidateCellFormatList = new List<DocumentFormat.OpenXml.Spreadsheet.CellFormat>();
            //檢查該儲存格中是否存在我要檢查的樣式格式，如果存在再做下一步檢查
            if (_lCellIndexInAppointedWorkPage != -1)
            {
                // An index past the end of the cell formats ends the check with false instead of
                // throwing.
                if (_lCellIndexInAppointedWorkPage >= _CellFormatList.Length)
                {
                    return _isAppointedBorderFindInSlectedWpBorderOrNot;
                }
                _CandidateCellFormatList.Add(_CellFormatList[_lCellIndexInAppointedWorkPage]);
            }
            else
            {
                //找不到指定儲存格時，逐一檢查所有樣式格式
                _CandidateCellFormatList.AddRange(_CellFormatList);
            }

            foreach (DocumentFormat.OpenXml.Spreadsheet.CellFormat _CellFormatItem in _CandidateCellFormatList)
            {
                _CellFormatObject = _CellFormatItem;
                if (_CellFormatObject == null || _CellFormatObject.BorderId == null)
                {
                    continue;
                }
                UInt32 _BorderIdx = _CellFormatObject.BorderId.Value;
                DocumentFormat.OpenXml.Spreadsheet.Border[] _BordersList = GetBorderArray(_SpreadSheet);
                // A BorderId outside the border array ends the whole search with false, even if
                // later candidates might have qualified.
                if (_BordersList == null || _BorderIdx >= _BordersList.Length)
                {
                    return _isAppointedBorderFindInSlectedWpBorderOrNot;
                }
                DocumentFormat.OpenXml.Spreadsheet.Border _Border = _BordersList[_BorderIdx];
                DocumentFormat.OpenXml.Spreadsheet.BorderPropertiesType _BorderProperties = null;
                if (_BorderKind.Equals(GalneRa.Properties.Resources.StandardBorderTopStr))
                {
                    _BorderProperties = _Border.TopBorder;
                }
                else if (_BorderKind.Equals(GalneRa.Properties.Resources.StandardBorderBottomStr))
                {
                    _BorderProperties = _Border.BottomBorder;
                }
                else if (_BorderKind.Equals(GalneRa.Properties.Resources.StandardBorderLeftStr))
                {
                    _BorderProperties = _Border.LeftBorder;
                }
                else if (_BorderKind.Equals(GalneRa.Properties.Resources.StandardBorderRightStr))
                {
                    _BorderProperties = _Border.RightBorder;
                }
                else
                {
                    // A kind that matches none of the four side strings selects no side, so the
                    // candidate is skipped; if every candidate is skipped the result stays false.
                    continue;
                }

                //需設定時邊框須含子項目，不需設定時邊框不可含子項目
                if (_BorderProperties == null || _BorderProperties.HasChildren != _isNeedSet)
                {
                    continue;
                }
                // An empty requested style accepts the side whatever its style.
                if (_BorderStyle.ToString() == "")
                {
                    _isAppointedBorderFindInSlectedWpBorderOrNot = true;
                }
                else if (((_BorderProperties.Style == null ? "" : (_BorderProperties.Style).ToString()).Replace("\"", "").Replace(@"""", "").Equals((_BorderStyle.ToString()).Replace("\"", "").Replace(@"""", ""))) == _isNeedSet)
                {
                    _isAppointedBorderFindInSlectedWpBorderOrNot = true;
                }
                // The first qualifying candidate stops the loop, so later formats are not
                // inspected.
                if (_isAppointedBorderFindInSlectedWpBorderOrNot)
                {
                    break;
                }
            }

            // Stays false when no candidate qualified.
            return _isAppointedBorderFindInSlectedWpBorderOrNot;
        }
    }

}
