/*
 * Reads SmartArt data from an Open XML Word package. CheckSmartArtLayout reports whether the first
 * diagram layout definition part names a given layout, and GetShapeCollectionInSmartArt returns
 * the shapes from the first persisted diagram drawing. Both methods take the document as a plain
 * object, cast it to WordprocessingDocument and look only at the first part of each kind. The
 * constructor sets the class's string fields to empty strings and kgValue to 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;


using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using System.Net.Mail;
using System.Xml.Linq;
using GalneRa;
using DocumentFormat.OpenXml.Office.Drawing;

namespace GalneRa
{
    //2013/05/08-----------------------------------------
    //由Word文档获取所需数据
    partial class ClassWordXML
    {
        #region 文档级别操作-----------------------------------------------------
        /// <summary>
        /// 【WordOpenXml模块】：文档级别操作,检查指定的SmartArt布局样式
        /// </summary>
        /// <param name="wd">WordprocessingDocument文档对象</param>
        /// <param name="layoutStyle">布局样式</param>
        /// <returns>SmartArt是否使用指定布局</returns>
        public static bool CheckSmartArtLayout(Object wd, Object layoutStyle)
        {
            // Stays false unless each nested lookup below finds its part and the layout name
            // matches.
            bool done = false;

            // Any exception is swallowed and the method returns false, including a failed cast of
            // wd or layoutStyle.
            try
            {
                DocumentFormat.OpenXml.Packaging.MainDocumentPart mainDocumentPart = ((DocumentFormat.OpenXml.Packaging.WordprocessingDocument)wd).MainDocumentPart;
                if (mainDocumentPart != null)
                {
                    IEnumerable<DocumentFormat.OpenXml.Packaging.DiagramLayoutDefinitionPart> diagramLayoutDefinitionParts = mainDocumentPart.DiagramLayoutDefinitionParts;
                    if (diagramLayoutDefinitionParts != null)
                    {
                        // Only the first layout definition part is examined, so a document with
                        // several SmartArt graphics is judged by that one alone.
                        DocumentFormat.OpenXml.Packaging.DiagramLayoutDefinitionPart diagramLayoutDefinitionPart= diagramLayoutDefinitionParts.FirstOrDefault();
                        if (diagramLayoutDefinitionPart != null)
                        {
                            //获取图表布局部件的布局定义对象
                            LayoutDefinition layoutDefinition = diagramLayoutDefinitionPart.LayoutDefinition;
                            if (layoutDefinition != null && layoutDefinition.UniqueId != null)
                            {
                                var id = layoutDefinition.UniqueId.Value;

                                // The layout name is the text after the last slash of the unique
                                // id. For example, "urn:x/layout/process" yields "process". An id
                                // with no slash never matches.
                                var index = id.LastIndexOf('/');
                                if (index >= 0)
                                {
                                    // String equality here is ordinal and case-sensitive, so
                                    // "Process" would not match "process".
                                    if (id.Substring(index + 1) == (string)layoutStyle)
                                    {
                                        //布局定义找到指定布局
                                        done = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return done;
        }
        #endregion

        /// <summary>
        /// Leaves the listed string fields non-null and empty, and starts kgValue at 2.
        /// </summary>
        public ClassWordXML()
        {
            strOld = "";
            strStar = "";
            strEnd = "";
            strNew1 = "";
            strNew2 = "";
            strNew3 = "";
            strError = "";
            strBackError = "";
            strDescrErr = "";
            strfen = "";
            kgValue = 2;
        }

        #region 智能图形相关检测-------------------------------------------------
        /// <summary>
        /// 得到获取图表部件的形状集合(SmartArt对象)
        /// </summary>
        /// <param name="wd">Word文档对象.</param>
        /// <returns>SmartArt对象的形状集合</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static IEnumerable<DocumentFormat.OpenXml.Office.Drawing.Shape> GetShapeCollectionInSmartArt(Object wd)
        {
            // Null, not an empty sequence, is returned when any part along the path is missing, so
            // callers must check for null.
            IEnumerable<DocumentFormat.OpenXml.Office.Drawing.Shape> shapeCollection = null;

            // Unlike CheckSmartArtLayout there is no catch here, so passing anything other than a
            // WordprocessingDocument throws InvalidCastException to the caller.
            var mainDocumentPart = ((WordprocessingDocument)wd).MainDocumentPart;
            if (mainDocumentPart != null)
            {
                IEnumerable<DocumentFormat.OpenXml.Packaging.DiagramPersistLayoutPart> diagramPersistLayoutParts = mainDocumentPart.DiagramPersistLayoutParts;
                if (diagramPersistLayoutParts != null)
                {
                    // Only the first persisted layout part is read, so the shapes of any later
                    // SmartArt are not returned.
                    DocumentFormat.OpenXml.Packaging.DiagramPersistLayoutPart diagramPersistLayoutPart = diagramPersistLayoutParts.FirstOrDefault();
                    if (diagramPersistLayoutPart != null)
                    {
                        DocumentFormat.OpenXml.Office.Drawing.Drawing drawingChild = diagramPersistLayoutPart.Drawing;
                        if (drawingChild != null)
                        {
                            DocumentFormat.OpenXml.Office.Drawing.ShapeTree shapeTree = drawingChild.ShapeTree;
                            if (shapeTree != null)
                            {
                                // Elements yields only the shape tree's direct Shape children and
                                // is evaluated when enumerated, so shapes nested inside groups are
                                // left out.
                                shapeCollection = shapeTree.Elements<DocumentFormat.OpenXml.Office.Drawing.Shape>();
                            }
                        }
                    }
                }
            }

            return shapeCollection;
        }
        #endregion
    }
}
