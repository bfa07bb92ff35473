/*
 * Scores one grading point by checking a Word document's pictures for a name that contains a given
 * text and for a given image effect. When strNew1 equals a resource string, it visits every
 * drawing in turn; otherwise it checks only the drawing at the index parsed from strNew1. Floating
 * (anchored) pictures are judged by a color temperature value, and inline pictures by the presence
 * of an artistic texturizer. The three private helpers walk the DrawingML tree from the anchor or
 * inline container down to the picture, its lowercased name and its image effect. Each of them
 * returns null as soon as a node is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using A14 = DocumentFormat.OpenXml.Office2010.Drawing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        // 檢查Word文件中藝術效果圖片是否符合評分要求
        // 參數：wd - Word文件對象，r - 評分規則對象
        // 返回：符合評分要求時返回該評分點分數，否則返回0分
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckDocIsContainAppointedPicArtisticEffect(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // judge1 records a picture-name match and judge2 an effect match; fltScor is returned
            // only when both end up true.
            bool judge1 = false;
            bool judge2 = false;
            // A null r returns 0 at once, before getruler runs and without calling WriteError.
            if (r == null)
            {
                return 0;
            }
            // The strNew fields and fltScor are read only after this call.
            getruler(r);
            // Any exception in this block scores 0 through the catch below, including a present
            // ColorTemperature element that lacks its value attribute.
            try
            {
                if (strNew1 == StringResources.Literals.GetString(5320))
                {
                    MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart != null)
                    {
                        Document document = mainPart.Document;
                        if (document != null)
                        {
                            Body body = document.Body;
                            if (body != null)
                            {
                                // The collected list only sets how many drawings are visited,
                                // because each drawing is fetched again by position through
                                // FindDrawingByIndex.
                                List<OpenXmlElement> elements = new List<OpenXmlElement>();
                                Drawing drawing = new Drawing();
                                GetAppointedSlidePartElementListpicsize(body, ref elements, drawing);
                                if (elements.Count > 0)
                                {
                                    // The index is 1-based and inclusive. With 3 collected
                                    // elements, FindDrawingByIndex receives 1, 2 and 3.
                                    for (int index = 1; index <= elements.Count; index++)
                                    {
                                        Drawing current = (Drawing)FindDrawingByIndex(wd, index);
                                        // Anchored drawings go through the color temperature
                                        // check, and drawings without an anchor fall to the inline
                                        // texturizer branch.
                                        DW.Anchor anchor = current.Anchor;
                                        if (anchor != null)
                                        {
                                            PIC.Picture picture = GetContainerPicture(anchor);
                                            if (picture == null)
                                            {
                                                // continue moves on to the next drawing and leaves
                                                // both flags as they are.
                                                continue;
                                            }
                                            string name = GetPictureNameLower(picture);
                                            // Both sides are lowercased, so the match ignores
                                            // case. A name of "Picture 3" becomes "picture 3", and
                                            // with strNew2 "PICTURE" it contains "picture", so
                                            // judge1 is set.
                                            if (name != null && name.Contains(strNew2.ToLower()))
                                            {
                                                judge1 = true;
                                            }
                                            A14.ImageEffect effect = GetPictureImageEffect(picture);
                                            if (effect == null)
                                            {
                                                continue;
                                            }
                                            // Only the first ColorTemperature element of the
                                            // effect is considered.
                                            A14.ColorTemperature colorTemperature = effect.Elements<A14.ColorTemperature>().FirstOrDefault();
                                            if (colorTemperature == null)
                                            {
                                                continue;
                                            }
                                            int temperature = colorTemperature.ColorTemperatureValue.Value;
                                            // Because of |=, one matching anchored picture keeps
                                            // judge2 true for the rest of the scan. A match here
                                            // also needs this same picture's name to contain
                                            // strNew2. A temperature of 4700 gives "4700", which
                                            // equals only a strNew3 of exactly "4700".
                                            judge2 |= name != null && name.Contains(strNew2.ToLower()) && temperature.ToString() == strNew3;
                                        }
                                        else
                                        {
                                            DW.Inline inline = current.Inline;
                                            if (inline == null)
                                            {
                                                // A drawing with neither an anchor nor an inline
                                                // ends the whole scan. Later indices are not
                                                // visited, and the flags keep what earlier drawings
                                                // set.
                                                break;
                                            }
                                            PIC.Picture picture = GetContainerPicture(inline);
                                            if (picture == null)
                                            {
                                                continue;
                                            }
                                            string name = GetPictureNameLower(picture);
                                            if (name != null && name.Contains(strNew2.ToLower()))
                                            {
                                                judge1 = true;
                                            }
                                            A14.ImageEffect effect = GetPictureImageEffect(picture);
                                            if (effect == null)
                                            {
                                                continue;
                                            }
                                            // Inline pictures are examined for a texturizer only
                                            // when strNew3 equals this resource string. For any
                                            // other strNew3 they can set judge1 but never judge2.
                                            if (strNew3 != StringResources.Literals.GetString(58302))
                                            {
                                                continue;
                                            }
                                            A14.ArtisticTexturizer texturizer = effect.Elements<A14.ArtisticTexturizer>().FirstOrDefault();
                                            if (texturizer == null)
                                            {
                                                continue;
                                            }
                                            // This is a plain assignment, so judge2 takes the
                                            // result of the most recent inline picture that
                                            // reaches this line, replacing any earlier value.
                                            judge2 = texturizer.LocalName == StringResources.Literals.GetString(58312);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In this path only the one drawing at the index parsed from strNew1 is
                    // examined.
                    Drawing current = (Drawing)FindDrawingByIndex(wd, ParseInt(strNew1));
                    DW.Anchor anchor = current.Anchor;
                    if (anchor != null)
                    {
                        PIC.Picture picture = GetContainerPicture(anchor);
                        if (picture != null)
                        {
                            string name = GetPictureNameLower(picture);
                            if (name != null && name.Contains(strNew2.ToLower()))
                            {
                                judge1 = true;
                            }
                            A14.ImageEffect effect = GetPictureImageEffect(picture);
                            if (effect != null)
                            {
                                A14.ColorTemperature colorTemperature = effect.Elements<A14.ColorTemperature>().FirstOrDefault();
                                if (colorTemperature != null)
                                {
                                    int temperature = colorTemperature.ColorTemperatureValue.Value;
                                    // Here judge2 depends on the temperature alone, while judge1
                                    // separately requires the name match on the same picture.
                                    judge2 = temperature.ToString() == strNew3;
                                }
                            }
                        }
                    }
                    else
                    {
                        DW.Inline inline = current.Inline;
                        if (inline != null)
                        {
                            PIC.Picture picture = GetContainerPicture(inline);
                            if (picture != null)
                            {
                                string name = GetPictureNameLower(picture);
                                if (name != null && name.Contains(strNew2.ToLower()))
                                {
                                    judge1 = true;
                                }
                                A14.ImageEffect effect = GetPictureImageEffect(picture);
                                // The same resource-string gate on strNew3 applies as in the scan
                                // over all drawings.
                                if (effect != null && strNew3 == StringResources.Literals.GetString(58302))
                                {
                                    A14.ArtisticTexturizer texturizer = effect.Elements<A14.ArtisticTexturizer>().FirstOrDefault();
                                    if (texturizer != null)
                                    {
                                        judge2 = texturizer.LocalName == StringResources.Literals.GetString(58312);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception is logged the same way as a failed check, and the point scores 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // Both conditions must hold. A matching name with a different temperature still falls
            // through to WriteError and scores 0.
            if (judge1 && judge2)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        // 取得圖形容器中的圖片，缺少圖形、圖片或其非視覺屬性時返回 null
        private static PIC.Picture GetContainerPicture(OpenXmlElement container)
        {
            // The container is the drawing's Anchor or Inline element, and only its first Graphic
            // child is used.
            A.Graphic graphic = container.Elements<A.Graphic>().FirstOrDefault();
            if (graphic == null)
            {
                return null;
            }
            A.GraphicData graphicData = graphic.GraphicData;
            if (graphicData == null)
            {
                return null;
            }
            PIC.Picture picture = graphicData.Elements<PIC.Picture>().FirstOrDefault();
            // Rejecting pictures without non-visual drawing properties lets GetPictureNameLower
            // read the name without further null checks.
            if (picture == null || picture.NonVisualPictureProperties == null || picture.NonVisualPictureProperties.NonVisualDrawingProperties == null)
            {
                return null;
            }
            return picture;
        }

        // 取得圖片名稱的小寫形式，未設定名稱時返回 null
        private static string GetPictureNameLower(PIC.Picture picture)
        {
            // Name is the name attribute of the non-visual drawing properties, and it is null when
            // the attribute is absent.
            StringValue name = picture.NonVisualPictureProperties.NonVisualDrawingProperties.Name;
            if (name == null)
            {
                return null;
            }
            // ToLower uses the current culture, matching the ToLower applied to strNew2 in the
            // caller.
            return name.Value.ToString().ToLower();
        }

        // 取得圖片的影像效果節點，路徑中任一節點缺少時返回 null
        private static A14.ImageEffect GetPictureImageEffect(PIC.Picture picture)
        {
            // The lookup follows blipFill, blip, extension list, first extension, image
            // properties, image layer, then image effect, and each missing step returns null.
            PIC.BlipFill blipFill = picture.Elements<PIC.BlipFill>().FirstOrDefault();
            if (blipFill == null)
            {
                return null;
            }
            A.Blip blip = blipFill.Elements<A.Blip>().FirstOrDefault();
            if (blip == null)
            {
                return null;
            }
            A.BlipExtensionList extensionList = blip.Elements<A.BlipExtensionList>().FirstOrDefault();
            if (extensionList == null)
            {
                return null;
            }
            // Only the first BlipExtension is examined, so image properties held in a later
            // extension are not found and the picture counts as having no effect.
            A.BlipExtension extension = extensionList.Elements<A.BlipExtension>().FirstOrDefault();
            if (extension == null)
            {
                return null;
            }
            A14.ImageProperties imageProperties = extension.Elements<A14.ImageProperties>().FirstOrDefault();
            if (imageProperties == null)
            {
                return null;
            }
            A14.ImageLayer imageLayer = imageProperties.Elements<A14.ImageLayer>().FirstOrDefault();
            if (imageLayer == null)
            {
                return null;
            }
            // This returns the layer's first ImageEffect, or null when the layer has none.
            return imageLayer.Elements<A14.ImageEffect>().FirstOrDefault();
        }
    }
}
