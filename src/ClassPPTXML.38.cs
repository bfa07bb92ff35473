using System;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /**
         * @brief 验证是否满足指定的“版式”
         * @param null
         * @return 操作成功？/失败？
         * @exception null
         */
        public float CheckAppointedPresentationFormat(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool b = false;

            // 获取分数
            try
            {
                // 如果r非空，则可以读写master和slider
                if (r != null)
                {
                    // 读入score.xml
                    getruler(r);

                    PresentationPart presentationPart = pd.PresentationPart;
                    if (presentationPart != null)
                    {
                        var pres = presentationPart.Presentation;
                        if (pres != null && pres.SlideSize != null)
                        {
                            SlideSize size = pres.SlideSize;
                            int nCompare;

                            // 幻灯片宽度、高度以厘米比较（360000 EMU = 1 cm）
                            if (strNew3 != null)
                            {
                                if ((string)strNew2 != "" && (string)strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            && Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                        else if (size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if ((Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            || Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                            && !size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else if ((string)strNew2 == "" && (string)strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            || size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            && !size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01
                                            || size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01
                                            && !size.Type.Value.ToString().Contains((string)strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if ((string)strNew2 != "" && (string)strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            && Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            || Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else if ((string)strNew2 == "" && (string)strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 写入score.xml,事件处理结果
                    WriteError((string)strBackError, (string)strError);
                    return 0F;
                }
            }
            catch
            {
                // 写入score.xml,事件处理结果
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }

            if (!b)
            {
                // 写入score.xml,事件处理结果
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }

            return fltScor;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_WordArtDuiQi(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool b = false;

            if (r == null)
            {
                // 写入score.xml,事件处理结果
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }

            // 读入score.xml
            getruler(r);

            try
            {
                // 1.1 获得指定shape
                var UpText = (Shape)GetShapeByText(pd, strSlider, strNew1);

                // 获取到要操作的shape对象，能够执行更改内容
                // 判断是否已对齐:上下对齐、左右对齐
                if (UpText != null)
                {
                    var props = UpText.ShapeProperties;
                    if (props != null)
                    {
                        var transform = props.Transform2D;
                        if (transform != null)
                        {
                            var ext = transform.Extents;
                            var off = transform.Offset;
                            if (ext != null && off != null)
                            {
                                try
                                {
                                    double ShapeHeight = ext.Cy.Value;
                                    double DocumentHeight = 0d;

                                    double ShapeWidth = ext.Cx.Value;
                                    double DocumentWidth = 0d;

                                    double ShapeY = off.Y.Value;
                                    double ShapeX = off.X.Value;
                                    PresentationPart pres;
                                    PresentationPart presentationPart = pd.PresentationPart;

                                    if (presentationPart != null)
                                    {

                                        pres = presentationPart;
                                        if (pres.Presentation.SlideSize != null)
                                        {
                                            DocumentHeight = pres.Presentation.SlideSize.Cy.Value;
                                            DocumentWidth = pres.Presentation.SlideSize.Cx.Value;
                                        }
                                    }

                                    // 组合文本框是否已对齐
                                    string strAlign = (string)strNew2;
                                    if (strAlign == Localization.Messages.e8Z2cyNK3(31114))
                                    {
                                        if (Math.Abs((((ShapeY + ShapeHeight / 2) * 2) - DocumentHeight)) <= 10)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (strAlign == Localization.Messages.e8Z2cyNK3(31126))
                                    {
                                        if (Math.Abs((((ShapeX + ShapeWidth / 2) * 2) - DocumentWidth)) <= 10)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    b = false;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // 写入score.xml,事件处理结果
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }

            if (!b)
            {
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }
            return fltScor;
        }
    }
}
