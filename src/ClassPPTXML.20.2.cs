using DocumentFormat.OpenXml.Packaging;
using System;
using System.Linq;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        public float CheckAppointedSlidePartIsContainAppointedTypeShape(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool IsExistTittle = false;

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                SlidePart part = (SlidePart)(GetSlidePart(pd, strSlider));
                Presentation.Slide slide = part == null ? null : (Presentation.Slide)(GetSlide(part));
                Presentation.CommonSlideData data = slide == null ? null : (Presentation.CommonSlideData)(GetCommonSlideData(slide));
                Presentation.ShapeTree shapeTree = data == null ? null : (Presentation.ShapeTree)(GetShapeTree(data));

                if (shapeTree != null)
                {
                    if (AreStringsDifferent(strNew3, "") && strNew3 != null)//建立獨立流程
                    {
                        var gs = shapeTree.Elements<Presentation.GroupShape>();
                        if (gs == null || gs.Count() < 1)
                        {
                            var shapes = shapeTree.Elements<Presentation.Shape>();
                            if (shapes != null && shapes.Count() >= 1)
                            {
                                foreach (var shape in shapes)
                                {
                                    var nonVisualPr = (Presentation.NonVisualShapeProperties)(GetNonVisualShapeProperties(shape));
                                    if (nonVisualPr == null || GetApplicationNonVisualDrawingProperties(nonVisualPr) == null)
                                    {
                                        continue;
                                    }
                                    //取shape的名稱
                                    string strName = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape))))).Value;
                                    if (strName != null && ContainsText(strName, strNew1))//取得shape裡的資料
                                    {
                                        var textBody = (Presentation.TextBody)(GetTextBody(shape));
                                        if (textBody != null && GetInnerText(textBody) != null && ContainsText(GetInnerText(textBody), strNew2))//找到標題
                                        {
                                            IsExistTittle = true;
                                            break;
                                        }
                                    }
                                }
                                if (!ConvertStringToBool(strOld)) //反向模式
                                {
                                    if (IsExistTittle) //有標題時
                                    {
                                        IsExistTittle = false;
                                    }
                                    else
                                    {
                                        IsExistTittle = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var group in gs)
                            {
                                var shapes = group.Elements<Presentation.Shape>();
                                foreach (var shape in shapes)
                                {
                                    var nonVisualPr = (Presentation.NonVisualShapeProperties)(GetNonVisualShapeProperties(shape));
                                    if (nonVisualPr == null || GetApplicationNonVisualDrawingProperties(nonVisualPr) == null)
                                    {
                                        continue;
                                    }
                                    //取shape的名稱
                                    string strName = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape))))).Value;
                                    if (strName != null && ContainsText(strName, strNew1))//取得shape裡的資料
                                    {
                                        var textBody = (Presentation.TextBody)(GetTextBody(shape));
                                        if (textBody != null && GetInnerText(textBody) != null)
                                        {
                                            if (ContainsText(GetInnerText(textBody), strNew2))//找到標題
                                            {
                                                IsExistTittle = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!ConvertStringToBool(strOld)) //反向模式
                            {
                                if (IsExistTittle) //有標題時
                                {
                                    IsExistTittle = false;
                                }
                                else
                                {
                                    IsExistTittle = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        var shapes = shapeTree.Elements<Presentation.Shape>();
                        if (shapes != null && shapes.Count() >= 1)
                        {
                            foreach (var shape in shapes)
                            {
                                var nonVisualPr = (Presentation.NonVisualShapeProperties)(GetNonVisualShapeProperties(shape));
                                if (nonVisualPr == null || GetApplicationNonVisualDrawingProperties(nonVisualPr) == null)
                                {
                                    continue;
                                }

                                var ph = (Presentation.PlaceholderShape)(GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape))));
                                if (ph == null || ph.Type == null)
                                {
                                    continue;
                                }
                                Presentation.PlaceholderValues val = ph.Type.Value;
                                if (AreStringsEqual(val.ToString(), strNew1))//尋找指定的placeholder type
                                {
                                    var textBody = (Presentation.TextBody)(GetTextBody(shape));
                                    if (textBody != null && GetInnerText(textBody) != null)//取得shape裡的資料
                                    {
                                        if (ContainsText(GetInnerText(textBody), strNew2))//找到標題
                                        {
                                            IsExistTittle = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!ConvertStringToBool(strOld)) //反向模式
                            {
                                if (IsExistTittle)
                                {
                                    IsExistTittle = false;
                                }
                                else
                                {
                                    IsExistTittle = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            if (!IsExistTittle)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            return fltScor;
        }

        public float CheckAppointedSlidePartAudioName(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool AudioNameLike = false;

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                SlidePart part = (SlidePart)(GetSlidePart(pd, strSlider));
                Presentation.Slide slide = part == null ? null : (Presentation.Slide)(GetSlide(part));
                Presentation.CommonSlideData data = slide == null ? null : (Presentation.CommonSlideData)(GetCommonSlideData(slide));
                Presentation.ShapeTree shapeTree = data == null ? null : (Presentation.ShapeTree)(GetShapeTree(data));

                if (shapeTree != null)
                {
                    var pic = shapeTree.Elements<Presentation.Picture>();
                    foreach (var picture in pic)
                    {
                        var nvPicPr = (Presentation.NonVisualPictureProperties)(GetNonVisualPictureProperties(picture));
                        if (nvPicPr == null)
                        {
                            break;
                        }
                        Presentation.NonVisualDrawingProperties nvPr = (Presentation.NonVisualDrawingProperties)(GetPictureDrawingProperties(nvPicPr));
                        if (nvPr == null)
                        {
                            break;
                        }
                        if (AreStringsEqual(ToStringValueText(GetShapeName(nvPr)), strNew1))//找到狀聲詞
                        {
                            AudioNameLike = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            if (!AudioNameLike)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            return fltScor;
        }
    }
}
