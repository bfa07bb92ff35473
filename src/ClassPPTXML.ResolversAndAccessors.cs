/*
 * Gives callers an object-typed entry point into presentation lookups and Open XML element
 * properties. Each method takes its arguments as object, casts or converts them to the concrete
 * Open XML SDK, stream, string or number type, and returns one call result or one property, boxed
 * back to object where the declared return type is object. The Resolve methods in the first
 * regions forward to the Get... methods of the same partial class, some converting the document
 * and index first, so callers never name SDK types in their own signatures. The file declares no
 * fields. Every method is marked NoInlining, which keeps it as a separate frame that the JIT does
 * not fold into its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region General Methodology

        /// <summary>
        /// Get Major Font In Appointed Slide Master Part By Slide Part Index
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <returns>Return Major Font In Appointed Slide Master Part</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveMajorFontBySlidePartIndex(object path, object index,object me)
        {
            // path is cast directly to PresentationDocument, so it must already be an open
            // document object rather than a file path string. Convert.ToInt32 accepts an int, a
            // boxed long or a numeric string such as "2". It returns 0 for null, throws
            // FormatException for non-numeric text and throws OverflowException beyond Int32
            // range. me is cast to string, so null passes through as null and any other type
            // throws InvalidCastException.
            return GetMajorFontInAppointedSlideMasterPartBySlidePartIndex((PresentationDocument)path, Convert.ToInt32(index), (string)me);
        }

        /// <summary>
        /// Get Appointed Slide Part ParagraphPropertiesType(Include Indent) By Text
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="text">Text</param>
        /// <returns>Return Get Appointed Slide Part ParagraphPropertiesType(Include Indent) By Text</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveParagraphPropertiesByText(object path, object text, object me)
        {
            // No cast happens here: path, text and me reach
            // GetAppointedSlidePartParagraphPropertiesByText as the same objects the caller
            // passed.
            return GetAppointedSlidePartParagraphPropertiesByText(path, text, me);
        }

        /// <summary>
        /// Get Transition Style In Appointed Slide Part
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <returns>Return Transition Style In Appointed Slide Part</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideTransitionStyle(object path, object index)
        {
            // Performs the same conversions as ResolveMajorFontBySlidePartIndex. path must be a
            // PresentationDocument instance, and index may be any value Convert.ToInt32 can turn
            // into an int, with null becoming 0.
            return GetAppointedSlidePartTransitionStyle((PresentationDocument)path, Convert.ToInt32(index));
        }

        /// <summary>
        /// Get Transition Sound In Appointed Slide Part
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <returns>Return Transition Sound In Appointed Slide Part</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideTransitionSound(object path, object index)
        {
            // Passes path and index on unconverted, whereas ResolveSlideTransitionStyle converts
            // both before its call. The two transition resolvers therefore hand different argument
            // types to their targets.
            return GetAppointedSlidePartTransitionSound(path, index);
        }

        /// <summary>
        /// Get Appointed Element Name In Appointed Slide Master Part Shape Tree
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="id">Id Of Element</param>
        /// <param name="element">Element Type(In PowerPoint)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveMasterShapeNameById(object path, object id, object element)
        {
            // Master-level member of three parallel name lookups by id, alongside
            // ResolveSlideShapeNameById and ResolveLayoutShapeNameById. All three forward path, id
            // and element exactly as received.
            return GetAppointedElementNameInAppointedSlideMasterShapeTreeById(path, id, element);
        }

        /// <summary>
        /// Get Table In Appointed Slide Part If Exist
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <returns>Return Table In Appointed Slide Part If Exist</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTableIfExists(object path, object index)
        {
            // Forwards to GetTableInAppointedSlidePartIfExist. ResolveSlideTableIfExists below has
            // the same signature but calls a different method, so swapping one resolver for the
            // other changes which lookup runs.
            return GetTableInAppointedSlidePartIfExist(path, index);
        }

        /// <summary>
        /// Get Appointed Slide Part Table If Is Exist
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <returns>Return Appointed Slide Part Table If Is Exist</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideTableIfExists(object path, object index)
        {
            // Calls GetAppointedSlidePartTableIfIsExist, not the
            // GetTableInAppointedSlidePartIfExist target of ResolveTableIfExists. Both arguments
            // pass through unconverted.
            return GetAppointedSlidePartTableIfIsExist(path, index);
        }

        /// <summary>
        /// Get Appointed Table Style Entry By Style Id
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="text">Style Id</param>
        /// <returns>Return Appointed Table Style Entry By Style Id</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTableStyleEntryByStyleId(object path, object text)
        {
            // text carries the style id and is passed on unconverted. Any string conversion is
            // left to the callee.
            return GetAppointedTableStyleEntryByStyleId(path, text);
        }

        /// <summary>
        /// Get Table Cell Font Size In Appointed Slide Part
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slice Part Index</param>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="columnIndex">Column Index</param>
        /// <returns>Return Table Cell Font Size In Appointed Slide Part</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTableCellFontSize(object path, object index, int rowIndex, int columnIndex)
        {
            // Row and column arrive already typed as int, while path and index stay as object.
            // ResolveTableCellData, ResolveTableCell and ResolveParagraphInTableCellByText share
            // this argument shape.
            return GetTableCellFontSizeInAppointedSlidePart(path, index, rowIndex, columnIndex);
        }
        #endregion

        #region Get Font Size
        /// <summary>
        /// Get Appointed Font Size In Appointed Slide Part
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="text">Text</param>
        /// <param name="key">Key(In <paramref name="text"/>)</param>
        /// <returns>Return Bool</returns>       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ResolveFontSizeByBold(object path, object text, object key)
        {
            // Declared as bool rather than object, so the result of
            // GetAppointedFontSizeInAppointedSlidePartByBold comes back unboxed. path, text and
            // key pass through as given.
            return GetAppointedFontSizeInAppointedSlidePartByBold(path, text, key);
        }

        /// <summary>
        /// Get Appointed Font Size In Appointed Slide Part SlideMaster TextStyles
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <param name="key">Key</param>
        /// <returns>Return Bool</returns>       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ResolveFontSizeInSlideMasterTextStyles(object path, object index, object key)
        {
            // index is forwarded as an object here. ResolveMajorFontBySlidePartIndex, by contrast,
            // converts its index with Convert.ToInt32 before calling on.
            return GetAppointedFontSizeInAppointedSlidePartSlideMasterTextStyles(path, index, key);
        }

        #endregion

        #region Get Element Name

        /// <summary>
        /// Get Appointed Element Name In Appointed Slide Part Shape Tree By Id
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="id">Target By Id</param>
        /// <param name="element">Element Type(In PowerPoint)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideShapeNameById(object path, object id, object element)
        {
            // Slide-level name lookup by id. It matches ResolveLayoutShapeNameById and
            // ResolveMasterShapeNameById in argument passing and differs only in the Get method it
            // calls.
            return GetAppointedElementNameInAppointedSlidePartShapeTreeById(path, id, element);
        }

        /// <summary>
        /// Get Appointed Element Name In Appointed Slide Layout Shape Tree By Id
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="id">Target By Id</param>
        /// <param name="element">Element Type(In PowerPoint)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveLayoutShapeNameById(object path, object id, object element)
        {
            // Layout-level counterpart of ResolveSlideShapeNameById. It forwards path, id and
            // element untouched to the layout shape tree method.
            return GetAppointedElementNameInAppointedSlideLayoutShapeTreeById(path, id, element);
        }
        #endregion

        #region Get Shape
        /// <summary>
        /// Get Appointed Slide Part Shape By Text
        /// </summary>
        /// <param name="path">File Path</param>
        /// <param name="index">Slide index</param>
        /// <param name="text">Text Of Shape To Search</param>
        /// <returns>Return Get Appointed Slide Part Shape By Text</returns>        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveShapeByText(object path, object index, object text)
        {
            // The only method in this region that converts its arguments. path is cast to
            // PresentationDocument, and index goes through Convert.ToInt32, so null gives 0 and
            // "3" gives 3. text is cast to string, so a non-string value throws
            // InvalidCastException before the callee runs.
            return GetAppointedShapeByTextInAppointedSlidePart((PresentationDocument)path, Convert.ToInt32(index), (string)text);
        }

        /// <summary>
        /// Get Table Cell Data In Appointed Slide Part
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="columnIndex">Column Index</param>
        /// <returns>Return Table Cell Data</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTableCellData(object path, object index, int rowIndex, int columnIndex)
        {
            // Row and column reach GetTableCellDataInAppointedSlidePart exactly as given. No range
            // check is made here, so negative or oversized indices are passed on unchanged.
            return GetTableCellDataInAppointedSlidePart(path, index, rowIndex, columnIndex);
        }

        /// <summary>
        /// Get Appointed Paragraph In Appointed Table Cell By Text
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="corumnIndex">Corumn Index</param>
        /// <param name="text">Speech Level Text/Text</param>
        /// <returns>Return Get Appointed Paragraph In Appointed Table Cell By Text</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveParagraphInTableCellByText(object path, object index, int rowIndex, int corumnIndex, object text)
        {
            // The five arguments keep their order on the way to
            // GetAppointedParagraphInAppointedTableCellByText. The text object follows the two int
            // indices and is not converted.
            return GetAppointedParagraphInAppointedTableCellByText(path, index, rowIndex, corumnIndex, text);
        }

        /// <summary>
        /// Get Appointed Slide Part Table Cell Index
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="columnIndex">Column Index</param>
        /// <returns>Return Appointed Slide Part Table Cell</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTableCell(object path, object index, int rowIndex, int columnIndex)
        {
            // The accessors GetTableCellProperties and GetTableCellTextBody below cast their
            // argument to D.TableCell. They can take this method's result only when it is of that
            // type.
            return GetAppointedTableCellInAppointedSlidePart(path, index, rowIndex, columnIndex);
        }
        #endregion

        #region Get Characters
        /// <summary>
        /// Get Appointed Slide Part Text Body Paragraph By Text
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        /// <param name="text">Text(Speech Level Text/Text)</param>
        /// <returns>Return Appointed Slide Part Text Body Paragraph By Text</returns>      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveTextBodyParagraphByText(object path, object index, object text)
        {
            // Both index and text stay as object and are forwarded unchanged to
            // GetAppointedSlidePartTextBodyParagraphByText.
            return GetAppointedSlidePartTextBodyParagraphByText(path, index, text);
        }
        #endregion

        #region Get Element Id
        /// <summary>
        /// Get Appointed Slide Part Element Id
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ResolveSlideElementId(object path, object index, object element, object key)
        {
            // Unlike ResolveSlideElementIdArray, this method is declared as uint, so the single id
            // comes back as a plain number without boxing.
            return GetAppointedSlidePartElementId(path, index, element, key);
        }

        /// <summary>
        /// Get Appointed Slide Part Element Id Array
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideElementIdArray(object path, object index, object element, object key)
        {
            // Array counterpart of ResolveSlideElementId. It takes the same four arguments in the
            // same order, but returns its result as object.
            return GetAppointedSlidePartElementIdArray(path, index, element, key);
        }

        /// <summary>
        /// Get Appointed Open Xml Element In Parents Of Child Node
        /// </summary>
        /// <param name="element">Child Node</param>
        /// <param name="parentNodeType">Type Of Parent Node</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveAncestorElementByType(object element, System.Type parentNodeType)
        {
            // parentNodeType is a System.Type, not an element, so callers pass typeof of the
            // ancestor class they want. element is forwarded without a cast.
            return GetAppointedOpenXmlElemnetInAppointedChildParentsNode(element, parentNodeType);
        }
        #endregion

        #region Get Chart
        /// <summary>
        /// Get Appointed Slide Part Chart
        /// </summary>
        /// <param name="path">Path Of The File</param>
        /// <param name="index">Slide Part Index</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSlideChart(object path, object index)
        {
            // Forwards path and index unchanged to GetAppointedSlidePartChart.
            // GetChartPartChartSpace and the C.Chart accessors at the end of the file read chart
            // content.
            return GetAppointedSlidePartChart(path, index);
        }
        #endregion

        #region Element Accessors
        /// <summary>
        /// Casts to P.SlideMaster and returns its CommonSlideData child element. Like the other
        /// child-element accessors here, the SDK property gives null when that element is absent,
        /// so check before chaining into GetCommonSlideDataBackground.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideMasterCommonSlideData(object slideMaster)
        {
            return ((P.SlideMaster)slideMaster).CommonSlideData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToStringValueText(object value)
        {
            // Two conversions in a row: the object is first cast to the SDK StringValue, then
            // converted to string through its operator. A plain string argument throws
            // InvalidCastException, because the first cast only accepts a StringValue.
            return (string)(StringValue)value;
        }

        /// <summary>
        /// Empties the list in place, so every holder of the same List&lt;OpenXmlElement&gt;
        /// reference sees it empty afterwards. The elements themselves stay in their document tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearOpenXmlElementList(object list)
        {
            ((List<OpenXmlElement>)list).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphPropertiesIndent(object paragraphProperties)
        {
            // Returns the indent attribute as its SDK value wrapper, or null when the paragraph
            // properties do not set it. The value is not converted to a number here.
            return ((D.TextParagraphPropertiesType)paragraphProperties).Indent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertIntToDouble(int value)
        {
            // Widening from int to double is exact for every int, so 7 becomes 7.0.
            return Convert.ToDouble(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ConvertStringToBool(object value)
        {
            // The string overload of Convert.ToBoolean accepts only "True" or "False" in any
            // letter case, with surrounding white space allowed. null gives false, and text such
            // as "1" or "yes" throws FormatException.
            return Convert.ToBoolean((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideTiming(object slide)
        {
            // Timing is the slide's timing child element, or null when the slide has none.
            return ((P.Slide)slide).Timing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTimingTimeNodeList(object timing)
        {
            // Passing a null from GetSlideTiming throws NullReferenceException on this property
            // read. TimeNodeList itself is also null when the element is missing.
            return ((P.Timing)timing).TimeNodeList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountOpenXmlElements(object list)
        {
            // Reports the count at call time, so it reads 0 right after ClearOpenXmlElementList on
            // the same list.
            return ((List<OpenXmlElement>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParallelTimeNodeCommonTimeNode(object parallelTimeNode)
        {
            // Returns the CommonTimeNode child of the parallel time node, or null when it is
            // absent.
            return ((P.ParallelTimeNode)parallelTimeNode).CommonTimeNode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommonTimeNodePresetId(object commonTimeNode)
        {
            // Returns the attribute as its SDK wrapper, not as a number, and null when the
            // attribute is not written.
            return ((P.CommonTimeNode)commonTimeNode).PresetId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommonTimeNodePresetSubtype(object commonTimeNode)
        {
            // Same contract as GetCommonTimeNodePresetId: the SDK wrapper, or null when the
            // subtype attribute is absent.
            return ((P.CommonTimeNode)commonTimeNode).PresetSubtype;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideLayoutTiming(object slideLayout)
        {
            // Layout-level counterpart of GetSlideTiming, returning null when the layout has no
            // timing element.
            return ((P.SlideLayout)slideLayout).Timing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideMasterTiming(object slideMaster)
        {
            // Master-level counterpart of GetSlideTiming, following the same null rule.
            return ((P.SlideMaster)slideMaster).Timing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPresentationCustomShowList(object presentation)
        {
            // Returns null for presentations without a custom show list element, so check the
            // result before enumerating its shows.
            return ((P.Presentation)presentation).CustomShowList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomShowName(object customShow)
        {
            // Name is a string attribute wrapper; ToStringValueText turns it into plain text.
            return ((P.CustomShow)customShow).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomShowSlideList(object customShow)
        {
            // Returns the show's slide list child, or null when it is missing.
            return ((P.CustomShow)customShow).SlideList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomShowReferenceId(object customShowReference)
        {
            // Both this Id and the one from GetCustomShowId are UInt32Value attributes, so
            // ToUInt32ValueUnsigned turns either into a comparable uint.
            return ((P.CustomShowReference)customShowReference).Id;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomShowId(object customShow)
        {
            // Returns the custom show's own Id attribute wrapper, or null when it is not set.
            return ((P.CustomShow)customShow).Id;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleMatrixReferenceSchemeColor(object reference)
        {
            // Accepts any subclass of StyleMatrixReferenceType. D.FontReference does not derive
            // from it and goes through GetFontReferenceSchemeColor instead. Both return null when
            // the reference holds no scheme colour child.
            return ((D.StyleMatrixReferenceType)reference).SchemeColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFontReferenceSchemeColor(object fontReference)
        {
            // Returns null when the font reference gives its colour in another child form or has
            // none.
            return ((D.FontReference)fontReference).SchemeColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTransformGroupOffset(object transformGroup)
        {
            // Offset is a child element of the transform group, null when absent.
            return ((D.TransformGroup)transformGroup).Offset;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnWidth(object gridColumn)
        {
            // Width is a 64-bit attribute in EMUs, where 914400 equals one inch; ToInt64ValueLong
            // turns it into a long.
            return ((D.GridColumn)gridColumn).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ToInt64ValueLong(object value)
        {
            // Casts the object to the SDK Int64Value first, then converts it to long. A boxed long
            // argument therefore throws InvalidCastException.
            return (long)(Int64Value)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertDoubleValue(double value)
        {
            return Convert.ToDouble(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowHeight(object tableRow)
        {
            // Row height is an EMU attribute wrapper like GetGridColumnWidth's result and goes
            // through ToInt64ValueLong the same way.
            return ((D.TableRow)tableRow).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableProperties(object table)
        {
            // Returns null when the table has no table properties element.
            return ((D.Table)table).TableProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStyleName(object tableStyle)
        {
            // StyleName is a string attribute wrapper, null when the style omits it.
            return ((D.TableStyleType)tableStyle).StyleName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphProperties(object paragraph)
        {
            // Returns null for a paragraph with no paragraph properties element, which callers
            // must allow for before reading Indent.
            return ((D.Paragraph)paragraph).ParagraphProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableCellProperties(object tableCell)
        {
            // Returns null when the cell has no cell properties element.
            return ((D.TableCell)tableCell).TableCellProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as 2. A null argument throws NullReferenceException.
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommonSlideDataBackground(object commonSlideData)
        {
            // Returns null when the common slide data carries no background element.
            return ((P.CommonSlideData)commonSlideData).Background;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundProperties(object background)
        {
            // A background holds either these properties or a style reference, read by
            // GetBackgroundStyleReference. The one that is not present returns null.
            return ((P.Background)background).BackgroundProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenPartStream(object part, FileMode mode, FileAccess access)
        {
            // Opens the part's data stream with the given mode and access. The caller owns the
            // returned stream and must dispose it.
            return ((OpenXmlPart)part).GetStream(mode, access);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            // Length throws NotSupportedException for streams that cannot seek.
            return ((Stream)stream).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadStreamBytes(object stream, object buffer, int offset, int count)
        {
            // Read may return fewer bytes than count before the end, and returns 0 only at the
            // end. A caller filling a buffer of GetStreamLength bytes must loop until the total is
            // reached.
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertBytesToBase64(object bytes)
        {
            // Every three input bytes become four characters, with padding on the last group, so
            // 10 bytes give 16 characters.
            return Convert.ToBase64String((byte[])bytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPercentageValue(object percentage)
        {
            // The value is in thousandths of a percent, so 50000 means 50 percent.
            return ((D.PositiveFixedPercentageType)percentage).Val;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAlphaModulationAmount(object alphaModulation)
        {
            // Amount uses the same thousandths-of-a-percent unit, so 100000 means full opacity is
            // kept.
            return ((D.AlphaModulationFixed)alphaModulation).Amount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPresentationFormat(object properties)
        {
            // PresentationFormat is a child element of the extended properties, null when it is
            // not written.
            return ((DocumentFormat.OpenXml.ExtendedProperties.Properties)properties).PresentationFormat;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPresentationFirstSlideNum(object presentation)
        {
            // Returns the attribute wrapper, or null when it is absent. No default number is
            // substituted.
            return ((P.Presentation)presentation).FirstSlideNum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTargetElementShapeTarget(object targetElement)
        {
            // Returns null when the target element points at something other than a shape.
            return ((P.TargetElement)targetElement).ShapeTarget;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShapeTargetShapeId(object shapeTarget)
        {
            // ShapeId holds the id as text, whereas GetNonVisualDrawingId returns a number
            // wrapper. ToStringValueText followed by ConvertStringToUInt brings "4" to 4 for
            // comparison.
            return ((P.ShapeTarget)shapeTarget).ShapeId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGraphicFrameNonVisualProperties(object graphicFrame)
        {
            // First step of the graphic frame to drawing id chain, continued by
            // GetNonVisualDrawingProperties and GetNonVisualDrawingId.
            return ((P.GraphicFrame)graphicFrame).NonVisualGraphicFrameProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNonVisualDrawingProperties(object nonVisualProperties)
        {
            // Accepts only P.NonVisualGraphicFrameProperties, not the non-visual properties of
            // other shape kinds.
            return ((P.NonVisualGraphicFrameProperties)nonVisualProperties).NonVisualDrawingProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNonVisualDrawingId(object drawingProperties)
        {
            // Id is a UInt32Value attribute; ToUInt32ValueUnsigned turns it into a uint.
            return ((P.NonVisualDrawingProperties)drawingProperties).Id;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTimeConditionDelay(object condition)
        {
            // Delay is a string attribute that may hold a number of milliseconds or the word
            // indefinite. The latter throws FormatException in ConvertStringToUInt.
            return ((P.TimeListConditionalType)condition).Delay;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ConvertStringToUInt(object value)
        {
            // Convert.ToUInt32 gives 0 for null, throws OverflowException for "-1" or
            // "4294967296", and throws FormatException for non-digit text.
            return Convert.ToUInt32((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideNotesSlidePart(object slidePart)
        {
            // Returns null when the slide has no related notes slide part, so the notes chain must
            // check here.
            return ((SlidePart)slidePart).NotesSlidePart;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNotesSlidePartNotesSlide(object notesSlidePart)
        {
            // Returns the root element of the notes slide part.
            return ((NotesSlidePart)notesSlidePart).NotesSlide;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNotesSlideCommonSlideData(object notesSlide)
        {
            // Feeds the notes slide's shared data into the same accessors used for slides and
            // masters.
            return ((P.NotesSlide)notesSlide).CommonSlideData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundDoubleToDigits(double value, int digits, MidpointRounding mode)
        {
            // Midpoints follow mode: 2.5 at 0 digits gives 2 with ToEven and 3 with AwayFromZero.
            // digits outside 0 to 15 throws ArgumentOutOfRangeException.
            return Math.Round(value, digits, mode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTransform2DExtents(object transform)
        {
            // Extents holds width and height in EMUs, or null when the transform has no extents
            // element.
            return ((D.Transform2D)transform).Extents;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextBodyProperties(object textBody)
        {
            // Returns the body properties element of a slide text body.
            return ((P.TextBody)textBody).BodyProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBodyPropertiesPresetTextWrap(object bodyProperties)
        {
            // Returns the PresetTextWrap child element, or null when the body properties do not
            // contain one.
            return ((D.BodyProperties)bodyProperties).PresetTextWrap;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideLayoutMasterPart(object slideLayoutPart)
        {
            // Follows the layout part's relationship to its slide master part.
            return ((SlideLayoutPart)slideLayoutPart).SlideMasterPart;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundStyleReference(object background)
        {
            // Null when the background uses explicit properties instead of a style reference.
            return ((P.Background)background).BackgroundStyleReference;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundStyleIndex(object styleReference)
        {
            // By the DrawingML rules, an index of 1001 or more selects from the theme's background
            // fill list, so 1002 means its second entry.
            return ((P.BackgroundStyleReference)styleReference).Index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ToUInt32ValueUnsigned(object value)
        {
            // Casts to the SDK UInt32Value first, so a boxed uint argument throws
            // InvalidCastException.
            return (uint)(UInt32Value)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlideMasterColorMap(object slideMaster)
        {
            // Returns the master's colour map element, which maps logical colour names to theme
            // colours.
            return ((P.SlideMaster)slideMaster).ColorMap;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTransitionAdvanceAfterTime(object transition)
        {
            // Returns a string attribute wrapper holding milliseconds, so "3000" converts through
            // ToStringValueText and ConvertStringToUInt to 3000.
            return ((P.Transition)transition).AdvanceAfterTime;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTransitionDuration(object transition)
        {
            // Also returns a string attribute wrapper, null when the transition sets no duration.
            return ((P.Transition)transition).Duration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHyperlinkAction(object hyperlink)
        {
            // Returns the action text as a string attribute wrapper, or null when the hyperlink
            // has none.
            return ((D.HyperlinkType)hyperlink).Action;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHyperlinkId(object hyperlink)
        {
            // Id is a relationship id. ResolvePartById turns it into the target part of the
            // container that holds the hyperlink.
            return ((D.HyperlinkType)hyperlink).Id;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolvePartById(object container, object id)
        {
            // Unlike TryGetPartById, GetPartById does not return null for an id with no matching
            // relationship.
            return ((OpenXmlPartContainer)container).GetPartById((string)id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOpenXmlPartUri(object part)
        {
            // Returns the part's address inside the package, a relative URI such as
            // /ppt/slides/slide2.xml.
            return ((OpenXmlPart)part).Uri;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsUriNotEqual(object first, object second)
        {
            // Uses Uri's overloaded inequality operator, so two separate Uri objects with the same
            // address compare equal.
            return (Uri)first != (Uri)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object text, char value)
        {
            // Returns -1 when the character is absent. Passing that straight to GetStringSubstring
            // throws ArgumentOutOfRangeException.
            return ((string)text).LastIndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextCharacterBold(object characterProperties)
        {
            // Returns null when bold is not set on these run properties, which differs from an
            // explicit false value.
            return ((D.TextCharacterPropertiesType)characterProperties).Bold;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextListDefaultParagraphProperties(object textListStyle)
        {
            // Returns null when the list style has no default paragraph properties element.
            return ((P.TextListStyleType)textListStyle).DefaultParagraphProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpacingPercentValue(object spacingPercent)
        {
            // The value is in thousandths of a percent, so 100000 means single line spacing.
            return ((D.SpacingPercent)spacingPercent).Val;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpacingPointsValue(object spacingPoints)
        {
            // The value is in hundredths of a point, so 1200 means 12 points.
            return ((D.SpacingPoints)spacingPoints).Val;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableCellTextBody(object tableCell)
        {
            // Returns the cell's text body, or null when the cell has none.
            return ((D.TableCell)tableCell).TextBody;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAbsoluteInt(int value)
        {
            // Math.Abs throws OverflowException for int.MinValue, whose positive value does not
            // fit in an int.
            return Math.Abs(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDiagramLayoutDefinition(object layoutPart)
        {
            // Returns the root layout definition of a diagram layout part.
            return ((DiagramLayoutDefinitionPart)layoutPart).LayoutDefinition;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLayoutDefinitionUniqueId(object layoutDefinition)
        {
            // UniqueId is a string attribute wrapper, null when the definition omits it.
            return ((Dgm.LayoutDefinition)layoutDefinition).UniqueId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringSubstring(object text, int startIndex)
        {
            // startIndex equal to the length is allowed; a negative startIndex or one past the
            // length throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDiagramStyleDefinition(object stylePart)
        {
            // Returns the root style definition of a diagram style part.
            return ((DiagramStylePart)stylePart).StyleDefinition;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleDefinitionUniqueId(object styleDefinition)
        {
            // Same contract as GetLayoutDefinitionUniqueId: a string attribute wrapper, or null
            // when absent.
            return ((Dgm.StyleDefinition)styleDefinition).UniqueId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // The object overload converts each argument with ToString, and a null argument adds
            // nothing to the result.
            return string.Concat(first, second, third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChartPartChartSpace(object chartPart)
        {
            // Returns the root chart space element of the chart part.
            return ((ChartPart)chartPart).ChartSpace;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChartPlotArea(object chart)
        {
            // Returns null when the chart has no plot area element.
            return ((C.Chart)chart).PlotArea;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChartTitle(object chart)
        {
            // Returns null when the chart has no title element.
            return ((C.Chart)chart).Title;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChartLegend(object chart)
        {
            // Returns null when the chart carries no legend element.
            return ((C.Chart)chart).Legend;
        }
        #endregion
    }
}
