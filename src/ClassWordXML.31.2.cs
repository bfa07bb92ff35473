using System;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Tool_DataProcessing;
using Path = System.IO.Path;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using French = DocumentFormat.OpenXml.Office2013.French;
using DocumentFormat.OpenXml.Office2013.Word;
using System.IO;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Text = A.Text;
using Background = DocumentFormat.OpenXml.Vml.Background;
using System.Drawing;
using AnalysisPair = BinaryTranslation.AnalysisPair;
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
        //判断文档页面背景颜色是否与要求一致
        private float Yemian_YMYanSe(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            { WriteError((string)strBackError, (string)strError); return 0; }
            getruler(r);

            try
            {
                MainDocumentPart m;
                DocumentFormat.OpenXml.Wordprocessing.Document dc;
                DocumentBackground mb;
                Background backgrounds;

                m = (MainDocumentPart)wd.MainDocumentPart;
                if (m == null)
                { WriteError((string)strBackError, (string)strError); return 0; }

                dc = (DocumentFormat.OpenXml.Wordprocessing.Document)m.Document;
                if (dc == null)
                { WriteError((string)strBackError, (string)strError); return 0; }

                mb = (DocumentFormat.OpenXml.Wordprocessing.DocumentBackground)dc.DocumentBackground;
                if (mb == null)
                { WriteError((string)strBackError, (string)strError); return 0; }

                if ((string)strNew2 == "BLACK")
                {
                    backgrounds = (Background)mb.Background;
                    if (backgrounds == null)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    if (backgrounds.Fill == null)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    if (backgrounds.Fill.Title == null)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    if (backgrounds.Fill.InnerText == (string)strNew1)
                    { return fltScor; }
                    if (!backgrounds.OuterXml.Replace("#", "").ToLower().Contains(((string)strNew1).ToLower()))
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    return fltScor;
                }
                else if ((string)strNew2 == "FILL")
                {
                    string[] strKeys = new string[]
                    {
                    "#DDEAF6","#DBDBDB","#FFE18F","#00FF00","#1CB0F2","#E7AB3C","#8EA9DB","#8FAADC","#FF00FF","#9BC2E6","#F93730","#FCD5B4",
                    "#DDD9C3","#D9D9D9","#D9D9D9","#01B050","#FFFF00","#F19EBF","#54B666","#C3D69B","#548ED4","#79F7F7","#D9D9D9","#D9D9D9"
                    };
                    string[] strValues = new string[]
                    {
                    "#F93730","#FCD5B4","#DDD9C3","#D9D9D9","#D9D9D9","#01B050","#FFFF00","#F19EBF","#54B666","#C3D69B","#548ED4","#79F7F7",
                    "#D9D9D9","#D9D9D9","#D9D9D9","#1CAFF3","#E8AC3C","#D8D8D8","#9BC2E6","#BFBFBF","#C5D9F1","#BE9469","red","yellow"
                    };
                    for (int index = 0; index < strKeys.Length; index++)
                    {
                        if (((string)strNew1).Trim() == strKeys[index])
                        { strNew1 = strValues[index]; }
                    }

                    backgrounds = (Background)mb.Background;
                    if (backgrounds == null)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    if (backgrounds.Fill == null)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    if (backgrounds.Fill.InnerText.ToLower() == ((string)strNew1).ToLower())
                    { return fltScor; }
                    if (!backgrounds.OuterXml.ToLower().Replace("#", "").Contains(((string)strNew1).ToLower()))
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    return fltScor;
                }
                else
                {
                    string[] strRules = new string[] { "0x2264", "0x2088", "0x21d5", "0x21d4", "0x21d3", "0x21d0", "0x2265", "0x21d2", "0x21d1", "0x21c6", "0x21c5", "0x21b1", "0x21cb", "0x21c4", "0x21c0", "0x21cc", "0x21c2" };
                    string[] strColors = new string[]
                    {
                    "#F19FBE","#FFFF00","#01B0F1","#CCCCFF","#FFFFCC","#CCFFCC","#C6D9F1","#DB397E","#FF0000","#FFD1E1","#FFC7EA","#DDEAF6","#FFC7EA","#FFFF00","#50B74D","#FFC29B","#FFF018"
                    };
                    for (int index = 0; index < strRules.Length; index++)
                    {
                        if (strRules[index].Trim() == ((string)strNew1).Trim())
                        {
                            strNew1 = strColors[index].ToString();
                            break;
                        }
                    }

                    if (mb.Color.Value.ToString() != (string)strNew1)
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    return fltScor;
                }
            }
            catch
            { WriteError((string)strBackError, (string)strError); return 0; }
        }
        #endregion 

        #region 获取指定条件的模板（母版）中是否不含分页符
        //获取指定条件的模板（母版）中是否不含分页符
        private float CheckAppointedFileIsContainBreak(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            { WriteError((string)strBackError, (string)strError); return 0; }
            getruler(r);
            bool cnts = false;

            try
            {
                //主体

                MainDocumentPart m;
                DocumentFormat.OpenXml.Wordprocessing.Document md;
                Body body;

                m = (MainDocumentPart)wd.MainDocumentPart;
                if(m==null)
                {WriteError((string)strBackError, (string)strError);return 0; }
                md = (DocumentFormat.OpenXml.Wordprocessing.Document)m.Document;
                if(md==null)
                { WriteError((string)strBackError, (string)strError); return 0; }
                body = (Body)md.Body;
                if (body == null)
                { WriteError((string)strBackError, (string)strError); return 0; }
                
                foreach (Paragraph paragraph in body.Elements<Paragraph>())
                {
                    foreach (DocumentFormat.OpenXml.Wordprocessing.Run run in paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>())
                    {
                        if (run.Elements<DocumentFormat.OpenXml.Wordprocessing.Break>().Count() == 0)
                        {
                            continue;
                        }
                        else if (run.OuterXml.ToLower().Contains("lastRenderedPageBreak"))
                        {
                            continue;
                        }
                        else if (paragraph.OuterXml.ToLower().Contains("w:br"))
                        {
                            continue;
                        }
                        else
                        { cnts = true; break; }
                    }
                }
                if (!Convert.ToBoolean(strNew1))
                { cnts =! cnts;             }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError); return 0;
            }
           

            if (cnts)
            {
                return fltScor;
            }
            else
            { WriteError((string)strBackError, (string)strError); return 0; }
        }
        #endregion
    }
}
