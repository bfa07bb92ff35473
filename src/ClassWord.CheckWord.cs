/*
 * Grades a submitted Word document against scoring points read from XML and returns the summed
 * marks. CheckWord loads the points, opens the document, deletes any old error file, then checks
 * each point in order. Starred points form groups tracked by intKG and fltPz: once a starred point
 * in a run scores zero, the rest of the run is not checked. The marks already earned in that run
 * are taken back at the next unstarred point, or after the last point.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GalneRa
{
	internal partial class ClassWord
	{
		private object strStar;

		private object strEnd;

		private object strOld;

		private object strNew1;

		private object strNew2;

		private object strNew3;

		private object strDescrErr;

		private object strfen;

		private object strError;

		private object strBackError;

		private float fltScor;

		private float fltPz;

		private int intKG;

		private float PubScor;

		private List<ScorePoint> ls_wordScorePoint;

		private object myword;

		private object stud;

        /// <summary>
        /// 检查Word文档并计算得分
        /// </summary>
        public float CheckWord(string strFile, string strExcel, string strError)
		{
			bool flag = this.myword == null;
			if (flag)
			{
				this.myword = new Application();//启动打开word
			}
			// A null or empty point list returns 0 before the document is opened.
			this.ls_wordScorePoint = this.Word_ScorePointDeserialize(strExcel);
			float result = 0f;
			bool flag2 = this.ls_wordScorePoint == null;
			if (flag2)
			{
				return 0f;
			}
			bool flag3 = this.ls_wordScorePoint.Count <= 0;
			if (flag3)
			{
				return 0f;
			}
			this.intKG = 2;
			this.fltPz = 0f;
			try
			{
			this.stud = this.GetDocument(strFile);
            try
            {
                bool flag4 = File.Exists(strError);
                if (flag4)
                {
                    // The old error file is removed so this grading's errors start fresh; a failed
                    // delete is ignored.
                    File.Delete(strError);
                }
            }
            catch
            {
            }
            this.strBackError = strError;
			foreach (Word_ScorePoint word_ScorePoint in this.ls_wordScorePoint)
			{
				string text = word_ScorePoint[0].ToString();
				string strFen = word_ScorePoint[6].ToString();
				float fltScore = 0f;
				bool flag5 = text.Length > 0;
				if (flag5)
				{
					// Example: starred points scoring 2 and 3 leave fltPz at 5. If the next
					// starred one scores 0, intKG becomes 0 and later starred points are not
					// checked. The next unstarred point then subtracts the 5.
					bool flag6 = strFen == "星";
					if (flag6)
					{
						bool flag7 = this.intKG == 2;
						if (flag7)
						{
							this.fltPz = 0f;
							this.intKG = 1;
						}
					}
					else
					{
						// intKG is 0 after a failed group, 1 inside a passing group and 2 outside
						// any group.
						bool flag8 = this.intKG == 0;
						if (flag8)
						{
							result -= this.fltPz;
							this.intKG = 2;
							this.fltPz = 0f;
						}
						else
						{
							bool flag9 = this.intKG == 1;
							if (flag9)
							{
								this.intKG = 2;
								this.fltPz = 0f;
							}
						}
					}
					bool flag10 = this.intKG != 0;
					if (flag10)
					{
						fltScore = this.CheckPoint((Document)this.stud, text, word_ScorePoint);
					}
					bool flag11 = fltScore == 0f;
					if (flag11)
					{
						bool flag12 = this.intKG == 1;
						if (flag12)
						{
							this.intKG = 0;
						}
					}
					else
					{
						bool flag13 = fltScore > 0f && this.intKG == 1;
						if (flag13)
						{
							this.fltPz += fltScore;
						}
					}
				}
				result += fltScore;
			}
			bool flag14 = this.intKG == 0;
			if (flag14)
			{
				result -= this.fltPz;
				this.intKG = 2;
				this.fltPz = 0f;
			}
			}
			finally
			{
            this.closemyword();
			}
			return result;
        }
        /// <summary>
        /// 表的反序列化
        /// </summary>
		private List<ScorePoint> Word_ScorePointDeserialize(string fileName)
		{
			// FileMode.Open throws if the XML file is missing; the result is also stored in
			// ls_wordScorePoint.
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ScorePoint>));
			List<ScorePoint> result;
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				this.ls_wordScorePoint = (xmlSerializer.Deserialize(fileStream) as List<ScorePoint>);
				result = this.ls_wordScorePoint;
			}
			return result;
		}
        /// <summary>
        /// 写入错误文件
        /// </summary>
		private void WriteError(string strErrorFile, string strErrorString)
		{
			try
			{
				// AppendAllText creates the file if needed; each entry ends with a newline, and
				// any write failure is ignored.
				strErrorString += Environment.NewLine;
				File.AppendAllText(strErrorFile, strErrorString);
			}
			catch
			{
			}
		}
	}
}
