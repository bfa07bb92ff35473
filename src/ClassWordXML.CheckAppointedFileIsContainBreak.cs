/*
 * Scores a Word document on whether its main body holds an explicit page break. Each run of each
 * top-level body paragraph is checked for a Break whose Type is Page. The result may then be
 * inverted by strNew1. A true outcome earns fltScor; anything else scores 0 and calls WriteError,
 * including a missing part or an exception.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Path = System.IO.Path;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2013.Word;
using System.IO;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Background = DocumentFormat.OpenXml.Vml.Background;
using System.Drawing;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Vml;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace GalneRa
{
    // ReSharper disable once IdentifierTypo
    // ReSharper disable once UnusedType.Global
    // ReSharper disable once InconsistentNaming
    partial class ClassWordXML
    {
        #region 判断页面背景颜色
        #endregion 

        #region 获取指定条件的模板（母版）中是否不含分页符
        //获取指定条件的模板（母版）中是否不含分页符
        private float CheckAppointedFileIsContainBreak(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null scoring rule cannot be judged, so it scores 0 with an error logged.
            if (r == null)
            { WriteError(strBackError, strError); return 0; }
            getruler(r);
            // cnts starts false, so a body with no qualifying break gives false before any
            // inversion.
            bool cnts = false;

            try
            {
                //主体

                MainDocumentPart m;
                DocumentFormat.OpenXml.Wordprocessing.Document md;
                Body body;

                // Each step of the chain to Body is checked for null in turn, since Body is
                // reached through MainDocumentPart and then Document.
                m = wd.MainDocumentPart;
                if(m==null)
                {WriteError(strBackError, strError);return 0; }
                md = m.Document;
                if(md==null)
                { WriteError(strBackError, strError); return 0; }
                body = md.Body;
                if (body == null)
                { WriteError(strBackError, strError); return 0; }
                
                // Only direct children are scanned, so paragraphs inside tables and runs inside
                // hyperlinks are not examined.
                foreach (Paragraph paragraph in body.Elements<Paragraph>())
                {
                    // The break below leaves only this run loop; later paragraphs are still
                    // scanned, but cnts stays true.
                    foreach (DocumentFormat.OpenXml.Wordprocessing.Run run in paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>())
                    {
                        // Runs with no Break element are skipped.
                        if (run.Elements<DocumentFormat.OpenXml.Wordprocessing.Break>().Count() == 0)
                        {
                            continue;
                        }
                        else if (run.OuterXml.ToLower().Contains("lastRenderedPageBreak"))
                        {
                            continue;
                        }
                        else if (run.Elements<DocumentFormat.OpenXml.Wordprocessing.Break>().All(b => b.Type == null || b.Type.Value != DocumentFormat.OpenXml.Wordprocessing.BreakValues.Page))
                        {
                            continue;
                        }
                        else
                        { cnts = true; break; }
                    }
                }
                // When strNew1 converts to false the check is reversed, so a document without a
                // page break passes; text that is not a boolean throws and scores 0 in the catch.
                if (!Convert.ToBoolean(strNew1))
                { cnts =! cnts;             }
            }
            catch
            {
                // Any exception while reading the document scores 0.
                WriteError(strBackError, strError); return 0;
            }
           

            // For example, with a page break present, strNew1 "true" returns fltScor and "false"
            // returns 0.
            if (cnts)
            {
                return fltScor;
            }
            else
            { WriteError(strBackError, strError); return 0; }
        }
        #endregion
    }
}
