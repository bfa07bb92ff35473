/*
 * The Open XML PowerPoint grader's entry, after the COM ClassPPT (ClassPPT.cs,
 * ClassPPT.CheckPoint.cs, ClassPPT.Huandengpian_Qieh.cs, ClassPPT.SessionAndAccessors.cs): CheckPPT
 * loads the teacher file's points, opens the student's presentation read-only, deletes the old
 * error file, hands each point to CheckPoint and applies the 【算法】 group rule; getruler copies a
 * point into the rule fields and WriteError appends one error line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;
using Res = GalneRa.Properties.Resources;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        private string strShape;
        private string strOld;
        private string strNew3;
        private string strfen;
        private string strDescrErr;
        private float fltPz;
        /// <summary>2 outside a 【算法】 group, 1 inside one with no failure yet, 0 a failed group.</summary>
        private int intKG = 2;
        private List<ScorePoint> ls_PPTScorePoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ScorePoint> PPT_ScorePointDeserialize(string fileName)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ScorePoint>));
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return xmlSerializer.Deserialize(fileStream) as List<ScorePoint>;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckPPT(string strStudent, string strTeacher, string strResult)
        {
            this.ls_PPTScorePoint = this.PPT_ScorePointDeserialize(strTeacher);
            if (this.ls_PPTScorePoint == null || this.ls_PPTScorePoint.Count < 1)
                return 0.0f;
            try
            {
                if (!string.IsNullOrEmpty(strResult))
                    File.Delete(strResult);
            }
            catch
            {
            }
            this.strBackError = strResult;
            float num1 = 0.0f;
            using (PresentationDocument pd = PresentationDocument.Open(strStudent, false))
            {
                foreach (PPT_ScorePoint pptScorePoint in this.ls_PPTScorePoint)
                {
                    string str1 = pptScorePoint[0].ToString();
                    string str2 = pptScorePoint[7].ToString();
                    float num2 = 0.0f;
                    if (str1.Length > 0)
                    {
                        if (str2.IndexOf("【算法】") > -1)
                        {
                            if (this.intKG == 2)
                            {
                                this.fltPz = 0.0f;
                                this.intKG = 1;
                            }
                        }
                        else if (this.intKG == 0)
                        {
                            num1 -= this.fltPz;
                            this.intKG = 2;
                            this.fltPz = 0.0f;
                        }
                        else if (this.intKG == 1)
                        {
                            this.intKG = 2;
                            this.fltPz = 0.0f;
                        }
                        num2 = this.intKG != 0 ? this.CheckPoint(pd, str1, pptScorePoint) : 0.0f;
                        if ((double)num2 == 0.0)
                        {
                            if (this.intKG == 1)
                                this.intKG = 0;
                        }
                        else if ((double)num2 > 0.0 && this.intKG == 1)
                            this.fltPz += num2;
                    }
                    num1 += num2;
                }
            }
            if (this.intKG == 0)
                num1 -= this.fltPz;
            this.intKG = 2;
            this.fltPz = 0.0f;
            return num1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float CheckPoint(PresentationDocument pd, string key, PPT_ScorePoint r)
        {
            float num = 0f;
            if (key == Res.PPT_字符倾斜偏移量) num = this.Huandengpian_Dongh(pd, r);
            else if (key == Res.PPT_ZitiDuiqfs) num = this.Huandengpian_ZitiDuiqfs(pd, r);
            else if (key == Res.PPT_Qieh) num = this.Huandengpian_Qieh(pd, r);
            else if (key == Res.PPT_InsertTable) num = this.Huandengpian_InsertTable(pd, r);
            else if (key == Res.PPT_文本框的高度) num = this.Huandengpian_Bofang(pd, r);
            else if (key == Res.PPT_ChaoLianJie) num = this.Huandengpian_ChaoLianJie(pd, r);
            else if (key == Res.PPT_浓缩字体) num = this.Huandengpian_WLTCBJ(pd, r);
            else if (key == Res.PPT_Wenzys) num = this.Huandengpian_Wenzys(pd, r);
            else if (key == Res.PPT_TableNeiRong) num = this.Huandengpian_TableNeiRong(pd, r);
            else if (key == Res.PPT_BeiZhuNeir) num = this.Huandengpian_BeiZhuNeir(pd, r);
            else if (key == Res.PPT_文本框左右映射) num = this.Huandengpian_WordWeiZhi(pd, r);
            else if (key == Res.PPT_表格生成提示框) num = this.Huandengpian_TableZhiHao(pd, r);
            else if (key == Res.PPT_图片抽象色块) num = this.Huandengpian_Zixing(pd, r);
            else if (key == Res.PPT_FYFangS) num = this.Huandengpian_FYFangS(pd, r);
            else if (key == Res.PPT_Zit) num = this.Huandengpian_Zit(pd, r);
            else if (key == Res.PPT_TableYangShi) num = this.Huandengpian_TableYangShi(pd, r);
            else if (key == Res.PPT_Zih) num = this.Huandengpian_Zih(pd, r);
            else if (key == Res.PPT_Bans) num = this.Huandengpian_Bans(pd, r);
            else if (key == Res.PPT_WordArtDuiQi) num = this.Huandengpian_WordArtDuiQi(pd, r);
            else if (key == Res.PPT_WordArt) num = this.Huandengpian_WordArt(pd, r);
            else if (key == Res.PPT_TableAlignment) num = this.Huandengpian_TableAlignment(pd, r);
            else if (key == Res.PPT_文本框的长度) num = this.Huandengpian_Mob(pd, r);
            return num;
        }

        /// <summary>
        /// Copies items 1 to 7, trimmed, into strSlider to strfen and item 9 into strDescrErr; the
        /// points text, less a 【算法】 group marker, gives fltScor (0 when empty) and item 8 with item 9
        /// gives strError.
        /// </summary>
        private void getruler(PPT_ScorePoint r)
        {
            if (r == null) { return; }
            strSlider = TrimString(r[1].ToString());
            strShape = TrimString(r[2].ToString());
            strOld = TrimString(r[3].ToString());
            strNew1 = TrimString(r[4].ToString());
            strNew2 = TrimString(r[5].ToString());
            strNew3 = TrimString(r[6].ToString());
            strfen = TrimString(r[7].ToString());
            strDescrErr = TrimString(r[9].ToString());
            if (GetStringLength(TrimString(strfen)) >= 1) { fltScor = Convert.ToSingle(ReplaceText(strfen, "【算法】", "")); }
            else { fltScor = 0; }
            strError = ReplaceText(TrimString(r[8].ToString()), StringResources.GetString(932), TrimString(r[9].ToString()));
        }

        /// <summary>Appends one line to the error file; a failure to write is ignored.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteError(string strErrorFile, string strErrorString)
        {
            try
            {
                strErrorString = strErrorString + Environment.NewLine;
                File.AppendAllText(strErrorFile, strErrorString);
            }
            catch
            {
            }
        }
    }
}
