/*
 * Scores one exam task by looking at the pictures in a Word document and testing two things:
 * whether a picture's name matches an accepted name, and whether its image effect matches an
 * expected value. After getruler(r) runs, strNew1 selects the picture (a special resource text
 * means every picture, otherwise a picture index), strNew2 holds the '|'-separated accepted names,
 * and strNew3 holds the expected effect value. Anchored (floating) pictures are checked for a
 * colour temperature value. Inline pictures are checked for an artistic texturizer effect. Two
 * flags collect the results, and the score fltScor is returned only when both are set; otherwise
 * WriteError logs the failure and zero is returned.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor when a picture name matches and its effect matches, and 0 in every other
        /// case, including a null rule or any exception. The document wd is only read, never
        /// changed.
        /// </summary>
        public float CheckDocIsContainAppointedPicArtisticEffect(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Set once any examined picture's name matches an entry of strEffect. Nothing ever
            // clears it afterwards, so a single match anywhere is enough.
            Boolean blnCheck = false;
            // Set once an examined picture's effect matches. In the scan only the inline
            // texturizer test can set it back to false.
            Boolean blnEqual = false;
            if (r != null)
            {
                // getruler must run before anything reads strNew1, strNew2, strNew3, fltScor,
                // strBackError or strError.
                getruler(r);
                try
                {
                    // Each '|'-separated entry of strNew2 is one accepted picture name. The name
                    // loops below walk this array in order and stop at the first entry that
                    // matches.
                    String[] strEffect = (String[])SplitText(strNew2, new char[] { '|' });
                    // Variables without a suffix are used on the anchored-picture path; the copies
                    // ending in 2 are used on the inline-picture path. Both sets are reused for
                    // every picture in the loop.
                    Drawing objDrawing;
                    DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor objAnchor;
                    DocumentFormat.OpenXml.Drawing.Graphic objGraphic;
                    DocumentFormat.OpenXml.Drawing.GraphicData objGraphicData;
                    DocumentFormat.OpenXml.Drawing.Pictures.Picture objPicture;
                    DocumentFormat.OpenXml.Drawing.Pictures.BlipFill objBlipFill;
                    int intEffectChkCnt;
                    String strEffectEachVal;
                    DocumentFormat.OpenXml.Drawing.Blip objBlip;
                    DocumentFormat.OpenXml.Drawing.BlipExtensionList objBlipExtensionList;
                    DocumentFormat.OpenXml.Drawing.BlipExtension objBlipExtension;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties objImageProperties;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer objImageLayer;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect objImageEffect;
                    // Despite its name, this holds the Office 2010 ColorTemperature element. Its
                    // integer value is what strNew3 is compared against on the anchored path.
                    DocumentFormat.OpenXml.Office2010.Drawing.ColorTemperature objColorBrightness;
                    DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline objInline;
                    DocumentFormat.OpenXml.Drawing.Graphic objGraphic2;
                    DocumentFormat.OpenXml.Drawing.GraphicData objGraphicData2;
                    DocumentFormat.OpenXml.Drawing.Pictures.Picture objPicture2;
                    DocumentFormat.OpenXml.Drawing.Pictures.BlipFill objBlipFill2;
                    DocumentFormat.OpenXml.Drawing.Blip objBlip2;
                    DocumentFormat.OpenXml.Drawing.BlipExtensionList objBlipExtensionList2;
                    DocumentFormat.OpenXml.Drawing.BlipExtension objBlipExtension2;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties objImageProperties2;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer objImageLayer2;
                    DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect objImageEffect2;
                    String strEffectTypeName;
                    DocumentFormat.OpenXml.Office2010.Drawing.ArtisticTexturizer objArtisticTexturizer;
                    // Receives the value from GetPictureDrawingPropertiesName, called on the picture's drawing
                    // properties, and is then tested against the accepted names.
                    OpenXmlComparableSimpleReference<string> objPicName;

                    // When strNew1 equals this resource text, every picture in the body is
                    // scanned. Any other strNew1 is taken as the index of one picture, handled in
                    // the else branch further down.
                    if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(3590)))
                    {
                        MainDocumentPart mdp = wd.MainDocumentPart;
                        if (mdp != null)
                        {
                            Document doc = mdp.Document;
                            if (doc != null)
                            {
                                Body body = doc.Body;
                                if (body != null)
                                {
                                    // GetAppointedSlidePartElementListpicsize receives the list by
                                    // ref. Only its count is used afterwards, as the upper bound
                                    // of the loop over drawings. picDrawing is a fresh, empty
                                    // Drawing passed along with it.
                                    var pics = new List<OpenXmlElement>();
                                    Drawing picDrawing = new Drawing();
                                    GetAppointedSlidePartElementListpicsize(body, ref pics, picDrawing);
                                    if (GetElementCount(pics) > 0)
                                    {
                                        // The index starts at 1 and runs up to the count
                                        // inclusive. With three entries in pics, GetDrawingByIndex
                                        // is called with 1, 2 and 3, so it is expected to take
                                        // 1-based indexes.
                                        for (int cntPic = 1; cntPic <= pics.Count(); cntPic++)
                                        {
                                            objDrawing = (Drawing)GetDrawingByIndex(wd, cntPic);
                                            // A picture is either anchored or inline. When
                                            // GetAnchorDrawing yields null, the else branch below
                                            // tries the inline form of the same drawing.
                                            objAnchor = (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)GetAnchorDrawing(objDrawing);
                                            if (objAnchor != null)
                                            {
                                                objGraphic = objAnchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                                if (objGraphic == null)
                                                {
                                                    // Each continue here skips a drawing that holds no
                                                    // picture, such as a chart or a shape, and the scan
                                                    // goes on with the next drawing.
                                                    continue;
                                                }
                                                objGraphicData = (DocumentFormat.OpenXml.Drawing.GraphicData)GetGraphicData(objGraphic);
                                                if (objGraphicData == null)
                                                {
                                                    continue;
                                                }
                                                objPicture = objGraphicData.Elements<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                                // The drawing properties are fetched twice, once to
                                                // test for null and once again when the name is read
                                                // below.
                                                if (objPicture == null
                                                    || GetPictureNonVisualProperties(objPicture) == null
                                                    || GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture)) == null)
                                                {
                                                    continue;
                                                }
                                                objPicName = (OpenXmlComparableSimpleReference<string>)GetPictureDrawingPropertiesName(GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture)));
                                                if (objPicName != null)
                                                {
                                                    // intEffectChkCnt is first used as the loop counter
                                                    // over accepted names. Further down it is reused to
                                                    // hold the colour temperature value.
                                                    for (intEffectChkCnt = 0; intEffectChkCnt < strEffect.Length; intEffectChkCnt++)
                                                    {
                                                        strEffectEachVal = strEffect[intEffectChkCnt];
                                                        // This is a substring test on the ToLowerText forms,
                                                        // so an accepted entry only has to occur somewhere
                                                        // inside the picture name.
                                                        if (StringContains(ToLowerText(objPicName.Value.ToString()), ToLowerText(strEffectEachVal)))
                                                        {
                                                            blnCheck = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The assignments walk blipFill, blip, extension
                                                // list, first extension, image properties, image
                                                // layer, image effect and colour temperature, taking
                                                // only the first child of each kind. If any step is
                                                // missing, blnEqual keeps its previous value for
                                                // this picture.
                                                if ((objBlipFill = objPicture.Elements<DocumentFormat.OpenXml.Drawing.Pictures.BlipFill>().FirstOrDefault()) != null
                                                    && (objBlip = objBlipFill.Elements<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault()) != null
                                                    && (objBlipExtensionList = objBlip.Elements<DocumentFormat.OpenXml.Drawing.BlipExtensionList>().FirstOrDefault()) != null
                                                    && (objBlipExtension = objBlipExtensionList.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>().FirstOrDefault()) != null
                                                    && (objImageProperties = objBlipExtension.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties>().FirstOrDefault()) != null
                                                    && (objImageLayer = objImageProperties.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer>().FirstOrDefault()) != null
                                                    && (objImageEffect = objImageLayer.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect>().FirstOrDefault()) != null
                                                    && (objColorBrightness = objImageEffect.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ColorTemperature>().FirstOrDefault()) != null)
                                                {
                                                    // The colour temperature is read as an int and
                                                    // compared as decimal text. For example, a value of
                                                    // 4700 becomes "4700", which must equal strNew3
                                                    // exactly under StringEquals.
                                                    intEffectChkCnt = ((OpenXmlSimpleValue<int>)GetColorTemperatureValue(objColorBrightness)).Value;
                                                    // A later picture with a different temperature
                                                    // leaves an earlier match in place.
                                                    if (StringEquals(intEffectChkCnt.ToString(), strNew3))
                                                    {
                                                        blnEqual = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // This runs when the drawing has no anchor. If it
                                                // has no inline either, the break below ends the
                                                // scan of all remaining pictures.
                                                objInline = (DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline)GetInlineDrawing(objDrawing);
                                                if (objInline == null)
                                                {
                                                    break;
                                                }
                                                objGraphic2 = objInline.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                                if (objGraphic2 == null)
                                                {
                                                    continue;
                                                }
                                                objGraphicData2 = (DocumentFormat.OpenXml.Drawing.GraphicData)GetGraphicData(objGraphic2);
                                                if (objGraphicData2 == null)
                                                {
                                                    continue;
                                                }
                                                objPicture2 = objGraphicData2.Elements<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                                if (objPicture2 == null
                                                    || GetPictureNonVisualProperties(objPicture2) == null
                                                    || GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture2)) == null)
                                                {
                                                    continue;
                                                }
                                                objPicName = (OpenXmlComparableSimpleReference<string>)GetPictureDrawingPropertiesName(GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture2)));
                                                if (objPicName != null)
                                                {
                                                    for (intEffectChkCnt = 0; intEffectChkCnt < strEffect.Length; intEffectChkCnt++)
                                                    {
                                                        strEffectEachVal = strEffect[intEffectChkCnt];
                                                        // On this inline path the name test is the same
                                                        // substring test on the ToLowerText forms as on
                                                        // the anchored path.
                                                        if (StringContains(ToLowerText(objPicName.Value.ToString()), ToLowerText(strEffectEachVal)))
                                                        {
                                                            blnCheck = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // This chain stops at the image effect. The
                                                // texturizer is looked for only inside it, and the
                                                // colour temperature is not read on the inline path.
                                                if ((objBlipFill2 = objPicture2.Elements<DocumentFormat.OpenXml.Drawing.Pictures.BlipFill>().FirstOrDefault()) != null
                                                    && (objBlip2 = objBlipFill2.Elements<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault()) != null
                                                    && (objBlipExtensionList2 = objBlip2.Elements<DocumentFormat.OpenXml.Drawing.BlipExtensionList>().FirstOrDefault()) != null
                                                    && (objBlipExtension2 = objBlipExtensionList2.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>().FirstOrDefault()) != null
                                                    && (objImageProperties2 = objBlipExtension2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties>().FirstOrDefault()) != null
                                                    && (objImageLayer2 = objImageProperties2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer>().FirstOrDefault()) != null
                                                    && (objImageEffect2 = objImageLayer2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect>().FirstOrDefault()) != null)
                                                {
                                                    strEffectTypeName = strNew3;
                                                    // The texturizer is checked only when strNew3 equals
                                                    // this resource text. For any other strNew3, inline
                                                    // pictures never change blnEqual.
                                                    if (StringEquals(strEffectTypeName, StringResources.Texts.e8Z2cyNK3(46964)))
                                                    {
                                                        objArtisticTexturizer = objImageEffect2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ArtisticTexturizer>().FirstOrDefault();
                                                        if (objArtisticTexturizer != null)
                                                        {
                                                            // The texturizer's local name from GetLocalName is
                                                            // compared with a fixed resource text. If the first
                                                            // ArtisticTexturizer child is missing, blnEqual is
                                                            // left as it was.
                                                            if (StringEquals(GetLocalName(objArtisticTexturizer).ToString(), StringResources.Texts.e8Z2cyNK3(46974)))
                                                            {
                                                                blnEqual = true;
                                                            }
                                                            else
                                                            {
                                                                blnEqual = false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the single-picture mode: strNew1 is turned into an index by
                        // ParseInt and passed to GetDrawingByIndex with the same numbering the
                        // scan loop uses. Any exception raised in this block ends up in the catch
                        // below.
                        objDrawing = (Drawing)GetDrawingByIndex(wd, ParseInt(strNew1));
                        objAnchor = (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)GetAnchorDrawing(objDrawing);
                        if (objAnchor != null)
                        {
                            // With only one picture there is no loop to break out of. A missing
                            // element simply skips the checks, and both flags stay false.
                            if ((objGraphic = objAnchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault()) != null
                                && (objGraphicData = (DocumentFormat.OpenXml.Drawing.GraphicData)GetGraphicData(objGraphic)) != null
                                && (objPicture = objGraphicData.Elements<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault()) != null
                                && GetPictureNonVisualProperties(objPicture) != null
                                && GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture)) != null)
                            {
                                objPicName = (OpenXmlComparableSimpleReference<string>)GetPictureDrawingPropertiesName(GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture)));
                                if (objPicName != null)
                                {
                                    for (intEffectChkCnt = 0; intEffectChkCnt < strEffect.Length; intEffectChkCnt++)
                                    {
                                        strEffectEachVal = strEffect[intEffectChkCnt];
                                        // This uses the substring name test, the same as the
                                        // anchored branch of the scan loop.
                                        if (StringContains(ToLowerText(objPicName.Value.ToString()), ToLowerText(strEffectEachVal)))
                                        {
                                            blnCheck = true;
                                            break;
                                        }
                                    }
                                }
                                // This is the same effect chain as in the scan loop, ending at
                                // ColorTemperature. With only one picture, a single comparison
                                // decides blnEqual.
                                if ((objBlipFill = objPicture.Elements<DocumentFormat.OpenXml.Drawing.Pictures.BlipFill>().FirstOrDefault()) != null
                                    && (objBlip = objBlipFill.Elements<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault()) != null
                                    && (objBlipExtensionList = objBlip.Elements<DocumentFormat.OpenXml.Drawing.BlipExtensionList>().FirstOrDefault()) != null
                                    && (objBlipExtension = objBlipExtensionList.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>().FirstOrDefault()) != null
                                    && (objImageProperties = objBlipExtension.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties>().FirstOrDefault()) != null
                                    && (objImageLayer = objImageProperties.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer>().FirstOrDefault()) != null
                                    && (objImageEffect = objImageLayer.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect>().FirstOrDefault()) != null
                                    && (objColorBrightness = objImageEffect.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ColorTemperature>().FirstOrDefault()) != null)
                                {
                                    // This follows the same rule as in the scan: the integer
                                    // temperature is compared to strNew3 as text.
                                    intEffectChkCnt = ((OpenXmlSimpleValue<int>)GetColorTemperatureValue(objColorBrightness)).Value;
                                    if (StringEquals(intEffectChkCnt.ToString(), strNew3))
                                    {
                                        blnEqual = true;
                                    }
                                    else
                                    {
                                        blnEqual = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            objInline = (DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline)GetInlineDrawing(objDrawing);
                            // This requires the inline element and every level down to the
                            // picture's drawing properties before anything is checked. If any
                            // level is absent, both flags stay false and the method returns 0 with
                            // an error logged.
                            if (objInline != null
                                && (objGraphic2 = objInline.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault()) != null
                                && (objGraphicData2 = (DocumentFormat.OpenXml.Drawing.GraphicData)GetGraphicData(objGraphic2)) != null
                                && (objPicture2 = objGraphicData2.Elements<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault()) != null
                                && GetPictureNonVisualProperties(objPicture2) != null
                                && GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture2)) != null)
                            {
                                objPicName = (OpenXmlComparableSimpleReference<string>)GetPictureDrawingPropertiesName(GetPictureDrawingProperties(GetPictureNonVisualProperties(objPicture2)));
                                if (objPicName != null)
                                {
                                    for (intEffectChkCnt = 0; intEffectChkCnt < strEffect.Length; intEffectChkCnt++)
                                    {
                                        strEffectEachVal = strEffect[intEffectChkCnt];
                                        // In single-picture mode the inline name test is a
                                        // substring test, the same as the one used for inline
                                        // pictures in the scan loop.
                                        if (StringContains(ToLowerText(objPicName.Value.ToString()), ToLowerText(strEffectEachVal)))
                                        {
                                            blnCheck = true;
                                            break;
                                        }
                                    }
                                }
                                // Only the first child of each level is inspected, so an effect
                                // placed under a second blip extension is not found.
                                if ((objBlipFill2 = objPicture2.Elements<DocumentFormat.OpenXml.Drawing.Pictures.BlipFill>().FirstOrDefault()) != null
                                    && (objBlip2 = objBlipFill2.Elements<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault()) != null
                                    && (objBlipExtensionList2 = objBlip2.Elements<DocumentFormat.OpenXml.Drawing.BlipExtensionList>().FirstOrDefault()) != null
                                    && (objBlipExtension2 = objBlipExtensionList2.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>().FirstOrDefault()) != null
                                    && (objImageProperties2 = objBlipExtension2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties>().FirstOrDefault()) != null
                                    && (objImageLayer2 = objImageProperties2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer>().FirstOrDefault()) != null
                                    && (objImageEffect2 = objImageLayer2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ImageEffect>().FirstOrDefault()) != null)
                                {
                                    // strNew3 names the expected effect kind here, not a number.
                                    // The texturizer is examined only when it equals the resource
                                    // text on the next line.
                                    strEffectTypeName = strNew3;
                                    if (StringEquals(strEffectTypeName, StringResources.Texts.e8Z2cyNK3(46964)))
                                    {
                                        objArtisticTexturizer = objImageEffect2.Elements<DocumentFormat.OpenXml.Office2010.Drawing.ArtisticTexturizer>().FirstOrDefault();
                                        if (objArtisticTexturizer != null)
                                        {
                                            // This is the same local-name comparison as in the
                                            // scan loop. A texturizer with any other local name
                                            // sets blnEqual to false.
                                            if (StringEquals(GetLocalName(objArtisticTexturizer).ToString(), StringResources.Texts.e8Z2cyNK3(46974)))
                                            {
                                                blnEqual = true;
                                            }
                                            else
                                            {
                                                blnEqual = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Every exception in the try block is caught here, for example from the casts
                    // on objects returned by the helpers. The failure is logged the same way as a
                    // mismatch and scores zero.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Both tests must have passed: a matching name alone, or a matching effect alone,
                // scores nothing.
                if (blnCheck && blnEqual)
                {
                    return fltScor;
                }
                else
                {
                    // Logs with strBackError and strError, the same pair used in the catch, so a
                    // mismatch and an exception produce the same error record.
                    WriteError(strBackError, strError);
                    return 0;
                }
            }
            else
            {
                // A null rule scores zero without calling WriteError, because the error fields are
                // only used after getruler has run.
                return 0;
            }
        }
    }
}
