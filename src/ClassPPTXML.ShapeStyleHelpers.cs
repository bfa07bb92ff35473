/*
 * Decides whether a slide shape matches criteria held in the class's strNew1, strNew2 and strOld
 * fields. IsAppointedShape matches on the shape's non-visual name and IsAppointedPlaceholder on
 * its placeholder type; both then pass through HasAppointedText, which checks the shape's text
 * body against strNew2. CheckShapeStyle separately reads the scheme colors of the shape style's
 * line, fill, effect and font references and compares them with strings from
 * Localization.Messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System.IO.Packaging;
using System.Runtime.CompilerServices;
using A = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {

        //依物件名稱與文字內容判定是否為指定的物件
        private bool IsAppointedShape(Shape shape)
        {
            NonVisualShapeProperties nonVisualProperties = (NonVisualShapeProperties)GetNonVisualShapeProperties(shape);

            // A shape without non-visual properties cannot carry a name, so it never matches.
            if (nonVisualProperties == null)
                return false;

            // The name is read only when application non-visual drawing properties also exist;
            // without them the shape is rejected.
            if (GetApplicationNonVisualDrawingProperties(nonVisualProperties) == null)
                return false;

            string strShapeName = ((OpenXmlComparableSimpleReference<string>)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape)))).Value;

            if (strShapeName == null)
                return false;

            // The name is tested with ContainsText against strNew1, not with an equality test.
            if (!ContainsText(strShapeName, strNew1))
                return false;

            return HasAppointedText(shape);
        }

        //依版面配置區類型與文字內容判定是否為指定的物件
        private bool IsAppointedPlaceholder(Shape shape)
        {
            NonVisualShapeProperties nonVisualProperties = (NonVisualShapeProperties)GetNonVisualShapeProperties(shape);

            if (nonVisualProperties == null)
                return false;

            if (GetApplicationNonVisualDrawingProperties(nonVisualProperties) == null)
                return false;

            PlaceholderShape phShape = (PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)));

            // A placeholder whose Type attribute is absent has no value to compare, so it is
            // rejected rather than treated as any default type.
            if (phShape == null || phShape.Type == null)
                return false;

            PlaceholderValues ep = phShape.Type.Value;

            // The enum value is compared through its ToString text, so strNew1 must hold that text
            // form.
            if (!AreStringsEqual(ep.ToString(), strNew1))
                return false;

            return HasAppointedText(shape);
        }

        /// <summary>
        /// Final step shared by both matchers: a matching name or type alone is not enough, the
        /// shape's text must also contain strNew2.
        /// </summary>
        private bool HasAppointedText(Shape shape)
        {
            TextBody ce = (TextBody)GetTextBody(shape);

            // Shapes with no text body never match.
            if (ce == null)
                return false;

            if (GetInnerText(ce) == null)
                return false;

            return ContainsText(GetInnerText(ce), strNew2);
        }

        //比對物件樣式的線條, 填滿, 效果與字型色彩
        private bool CheckShapeStyle(Shape shape)
        {
            // The shape properties element is required only as a precondition; nothing else in
            // this method reads it.
            if (shape.Elements<ShapeProperties>().FirstOrDefault() == null)
                return false;

            ShapeStyle shapeStyle = shape.Elements<ShapeStyle>().FirstOrDefault();

            if (shapeStyle == null)
                return false;

            // Each color stays an empty string when its reference element is missing, and the
            // empty string then takes part in the comparison below.
            string strColorV1V = ""; //線條色彩
            string strColorV2V = ""; //填滿色彩
            string strColorV3V = ""; //效果色彩
            string strCoV = "";      //字型色彩

            A.LineReference lr = shapeStyle.Elements<A.LineReference>().FirstOrDefault();

            if (lr != null)
                strColorV1V = ((A.SchemeColor)GetStyleMatrixReferenceSchemeColor(lr)).Val.Value.ToString();

            A.FillReference fr = shapeStyle.Elements<A.FillReference>().FirstOrDefault();

            if (fr != null)
                strColorV2V = ((A.SchemeColor)GetStyleMatrixReferenceSchemeColor(fr)).Val.Value.ToString();

            A.EffectReference er = shapeStyle.Elements<A.EffectReference>().FirstOrDefault();

            if (lr != null)
                strColorV3V = ((A.SchemeColor)GetStyleMatrixReferenceSchemeColor(er)).Val.Value.ToString();

            A.FontReference fr2 = shapeStyle.Elements<A.FontReference>().FirstOrDefault();

            if (lr != null)
                strCoV = ((A.SchemeColor)GetFontReferenceSchemeColor(fr2)).Val.Value.ToString();

            string strOldValue = strOld;

            // The strOld field acts as a gate: unless it equals the expected message string, no
            // color is compared at all.
            if (!AreStringsEqual(strOldValue, Localization.Messages.e8Z2cyNK3(23032)))
                return false;

            // All four checks must pass; line, fill and effect colors share one expected string,
            // while the font color has its own.
            return AreStringsEqual(strColorV1V, Localization.Messages.e8Z2cyNK3(23064))
                && AreStringsEqual(strColorV2V, Localization.Messages.e8Z2cyNK3(23064))
                && AreStringsEqual(strColorV3V, Localization.Messages.e8Z2cyNK3(23064))
                && AreStringsEqual(strCoV, Localization.Messages.e8Z2cyNK3(23082));
        }
    }
}
