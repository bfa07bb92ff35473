/*
 * Entry of the Open XML Word grader, after the COM ClassWord (ClassWord.CheckWord.cs, ClassWord.cs,
 * ClassWord.Wenben_GStihuanAndHelpers.cs): the rule fields the other files lack, ClassWord (load
 * the points, open the student's document read-only, delete the old error file, check each point
 * with the starred-group rule, return the sum), the CheckPoint dispatcher on ClassWord.CheckPoint's
 * keys, getruler and WriteError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        private string strDescrErr;

        private string strfen;

        /// <summary>Group state as ClassWord's intKG: 2 outside any group, 1 inside a passing group, 0 after a failed one.</summary>
        private int kgValue;

        /// <summary>Marks earned so far by the open starred group.</summary>
        private float fltPz;

        private List<ScorePoint> ls_wordScorePoint;

        /// <summary>
        /// Grades the document strStudent against the points of the teacher file strTeacher; failed points are
        /// written to strResult. Starred points (slot 6 == "星") form groups: once a member scores 0 the rest of
        /// the group is not checked, and the group's marks are taken back at the next unstarred point or after
        /// the last point.
        /// </summary>
        public float ClassWord(string strStudent, string strTeacher, string strResult)
        {
            this.ls_wordScorePoint = this.Word_ScorePointDeserialize(strTeacher);
            float result = 0f;
            if (this.ls_wordScorePoint == null || this.ls_wordScorePoint.Count <= 0)
            {
                return 0f;
            }
            try
            {
                if (File.Exists(strResult))
                {
                    File.Delete(strResult);
                }
            }
            catch
            {
            }
            this.strBackError = strResult;
            using (WordprocessingDocument doc = WordprocessingDocument.Open(strStudent, false))
            {
                foreach (Word_ScorePoint word_ScorePoint in this.ls_wordScorePoint)
                {
                    string text = word_ScorePoint[0].ToString();
                    string strFen = word_ScorePoint[6].ToString();
                    float fltScore = 0f;
                    if (text.Length > 0)
                    {
                        if (strFen == "星")
                        {
                            if (this.kgValue == 2)
                            {
                                this.fltPz = 0f;
                                this.kgValue = 1;
                            }
                        }
                        else if (this.kgValue == 0)
                        {
                            result -= this.fltPz;
                            this.kgValue = 2;
                            this.fltPz = 0f;
                        }
                        else if (this.kgValue == 1)
                        {
                            this.kgValue = 2;
                            this.fltPz = 0f;
                        }
                        if (this.kgValue != 0)
                        {
                            fltScore = this.CheckPoint(doc, text, word_ScorePoint);
                        }
                        if (fltScore == 0f)
                        {
                            if (this.kgValue == 1)
                            {
                                this.kgValue = 0;
                            }
                        }
                        else if (fltScore > 0f && this.kgValue == 1)
                        {
                            this.fltPz += fltScore;
                        }
                    }
                    result += fltScore;
                }
                if (this.kgValue == 0)
                {
                    result -= this.fltPz;
                    this.kgValue = 2;
                    this.fltPz = 0f;
                }
            }
            return result;
        }

        private List<ScorePoint> Word_ScorePointDeserialize(string fileName)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ScorePoint>));
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return xmlSerializer.Deserialize(fileStream) as List<ScorePoint>;
            }
        }

        /// <summary>
        /// Picks the check by the point's key, on the keys ClassWord.CheckPoint uses for the method of the same
        /// name; the first equal key wins and an unknown key scores 0.
        /// </summary>
        private float CheckPoint(WordprocessingDocument doc, string key, Word_ScorePoint r)
        {
            float res = 0f;
            if (key == StringTable.Strings.Get(1182)) res = Biaoge_wenzi(doc, r);
            else if (key == StringTable.Strings.Get(45112)) res = Wenben_tihuan(doc, r);
            else if (key == StringTable.Strings.Get(45142)) res = Wenben_NeiRong(doc, r);
            else if (key == StringTable.Strings.Get(45202)) res = Wenben_Zhiti(doc, r);
            else if (key == StringTable.Strings.Get(45230)) res = Wenben_Cuti(doc, r);
            else if (key == StringTable.Strings.Get(45256)) res = Wenben_yanse(doc, r);
            else if (key == StringTable.Strings.Get(45470)) res = Wenben_zhiFuxg(doc, r);
            else if (key == StringTable.Strings.Get(45502)) res = Wenben_WenBenxg(doc, r);
            else if (key == StringTable.Strings.Get(45568)) res = Wenben_Wenzijianju(doc, r);
            else if (key == StringTable.Strings.Get(46026)) res = Wenben_biankuangys(doc, r);
            else if (key == StringTable.Strings.Get(46178)) res = Biaoge_diwen(doc, r);
            else if (key == StringTable.Strings.Get(46206)) res = Duanluo_duiq(doc, r);
            else if (key == StringTable.Strings.Get(46234)) res = Duanluo_Suojin(doc, r);
            else if (key == StringTable.Strings.Get(46266)) res = Duanluo_Shouhangsj(doc, r);
            else if (key == StringTable.Strings.Get(46404)) res = Duanluo_Shouzixch(doc, r);
            else if (key == StringTable.Strings.Get(46566)) res = Duanluo_xianmufh(doc, r);
            else if (key == StringTable.Strings.Get(46678)) res = Duanluo_hangjj(doc, r);
            else if (key == StringTable.Strings.Get(46732)) res = Yemian_Lanshu(doc, r);
            else if (key == StringTable.Strings.Get(46762)) res = Yemian_Lanjianju(doc, r);
            else if (key == StringTable.Strings.Get(46834)) res = Yemian_Lankuan(doc, r);
            else if (key == StringTable.Strings.Get(46866)) res = Yemian_bianju(doc, r);
            else if (key == StringTable.Strings.Get(46946)) res = Yemian_Zhixingk(doc, r);
            else if (key == StringTable.Strings.Get(46980)) res = Yemian_Zhixinfx(doc, r);
            else if (key == StringTable.Strings.Get(47014)) res = Yemian_BanShiymyj(doc, r);
            else if (key == StringTable.Strings.Get(47052)) res = Yemian_BanShidqfs(doc, r);
            else if (key == StringTable.Strings.Get(47174)) res = Biaoge_Hanggao(doc, r);
            else if (key == StringTable.Strings.Get(47206)) res = Biaoge_Liekuan(doc, r);
            else if (key == StringTable.Strings.Get(47274)) res = Biaoge_DanYuanGedq(doc, r);
            else if (key == StringTable.Strings.Get(47314)) res = Biaoge_WenZhizt(doc, r);
            else if (key == StringTable.Strings.Get(47348)) res = Biaoge_Wenzijianju(doc, r);
            else if (key == StringTable.Strings.Get(47532)) res = Biaoge_WenZhiys(doc, r);
            else if (key == StringTable.Strings.Get(47734)) res = Biaoge_Neixianxx(doc, r);
            else if (key == StringTable.Strings.Get(47842)) res = Biaoge_Waibiankuangxx(doc, r);
            else if (key == StringTable.Strings.Get(47980)) res = Biaoge_DuiQifs(doc, r);
            else if (key == StringTable.Strings.Get(48176)) res = Biaoge_DanYuanGehb(doc, r);
            else if (key == StringTable.Strings.Get(48216)) res = Biaoge_DanYuanGecf(doc, r);
            else if (key == StringTable.Strings.Get(48476)) res = Biaoge_AutoFormat(doc, r);
            else if (key == StringTable.Strings.Get(48642)) res = Yemian_Yejiaoymgs(doc, r);
            else if (key == StringTable.Strings.Get(48680)) res = Yemian_Yema(doc, r);
            else if (key == StringTable.Strings.Get(49024)) res = Biaoge_CellMargins(doc, r);
            else if (key == StringTable.Strings.Get(49064)) res = Wenben_GStihuan(doc, r);
            else if (key == StringTable.Strings.Get(49264)) res = Yemian_ShuiYing(doc, r);
            else if (key == StringTable.Strings.Get(49398)) res = Yemian_YMYanSe(doc, r);
            else if (key == StringTable.Strings.Get(49430)) res = Yemian_ChaRuYeMei(doc, r);
            else if (key == StringTable.Strings.Get(49514)) res = Yemian_BianKuan(doc, r);
            return res;
        }

        /// <summary>
        /// Copies the point's slots into the rule fields; an empty score slot gives 0. The error text is slot 8,
        /// the separator the score window splits error lines at (text 608), "应改为：" and slot 9.
        /// </summary>
        private void getruler(Word_ScorePoint r)
        {
            if (r != null)
            {
                strStar = r[1].ToString();
                strEnd = r[2].ToString();
                strOld = r[3].ToString();
                strNew1 = r[4].ToString();
                strNew2 = r[5].ToString();
                strNew3 = r[6].ToString();
                strfen = r[7].ToString();
                strDescrErr = r[9].ToString();
                if (strfen.ToString().Length >= 1)
                {
                    fltScor = float.Parse(strfen.ToString());
                }
                else
                {
                    fltScor = 0;
                }
                strError = r[8].ToString() + StringResources.Texts.GetString(608) + "应改为：" + r[9].ToString();
            }
        }

        /// <summary>Appends one line to the error file; a failed write is ignored.</summary>
        private void WriteError(object strErrorFile, object strErrorString)
        {
            try
            {
                File.AppendAllText((string)strErrorFile, (string)strErrorString + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
