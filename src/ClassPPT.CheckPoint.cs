/*
 * Scores a single grading point by mapping its name to one check routine, running that check
 * against the open presentation and passing back its float score. The key is compared in turn
 * against resource-held names, and only the first match runs. The presentation and score-point
 * object go to that check as they are, and its result is returned without change.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using Microsoft.Office.Interop.PowerPoint;
using GalneRa.PPT.UI;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using Table = Microsoft.Office.Interop.PowerPoint.Table;
using GalneRa.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// Keeps the JIT from inlining this method, so it always runs as its own call and shows as
        /// a distinct frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float CheckPoint(Presentation ppt, string key, PPT_ScorePoint r)
        {
            // This stays 0f unless some branch assigns it, so a key that matches nothing,
            // including a null key against non-null names, yields zero without calling any check.
            float num = 0f;
            // The tests run top to bottom and stop at the first equal name, so if two resource
            // entries ever held the same text, only the earlier branch could be reached. For
            // example, a key equal to Res.PPT_Duiqfs is found on the fourteenth comparison, after
            // thirteen misses.
            if (key == Res.PPT_WordArtGaoDu)
            {
                // Each check receives the whole presentation plus r, the score point being graded,
                // and its result becomes the score as is.
                num = this.Huandengpian_WordArtGaoDu(ppt, r);
            }
            else if (key == Res.PPT_插入表格)
            {
                num = this.Huandengpian_Shangbiao(ppt, r);
            }
            else if (key == Res.PPT_Xiabiao)
            {
                num = this.Huandengpian_Xiabiao(ppt, r);
            }
            else if (key == Res.PPT_字符倾斜偏移量)
            {
                num = this.Huandengpian_Dongh(ppt, r);
            }
            else if (key == Res.PPT_字符倾斜偏移量对齐)
            {
                num = this.Huandengpian_Muban(ppt, r);
            }
            else if (key == Res.PPT_ZitiDuiqfs)
            {
                num = this.Huandengpian_ZitiDuiqfs(ppt, r);
            }
            else if (key == Res.PPT_文字效果)
            {
                num = this.Huandengpian_WordArtWZXG(ppt, r);
            }
            else if (key == Res.PPT_Qieh)
            {
                num = this.Huandengpian_Qieh(ppt, r);
            }
            else if (key == Res.PPT_InsertTable)
            {
                // Several branches pair a key with a check whose method name differs from the key
                // name. The routing is exactly as written, so a change must keep each key with its
                // current method.
                num = this.Huandengpian_InsertTable(ppt, r);
            }
            else if (key == Res.PPT_文字段落对齐方式)
            {
                num = this.Huandengpian_Beij(ppt, r);
            }
            else if (key == Res.PPT_color)
            {
                num = this.Huandengpian_ShanChu(ppt, r);
            }
            else if (key == Res.PPT_TableLineHeight)
            {
                num = this.Huandengpian_TableLineHeight(ppt, r);
            }
            else if (key == Res.PPT_文本框的高度)
            {
                num = this.Huandengpian_Bofang(ppt, r);
            }
            else if (key == Res.PPT_Duiqfs)
            {
                num = this.Huandengpian_Duiqfs(ppt, r);
            }
            else if (key == Res.PPT_ChaoLianJie)
            {
                num = this.Huandengpian_ChaoLianJie(ppt, r);
            }
            else if (key == Res.PPT_浓缩字体)
            {
                num = this.Huandengpian_WLTCBJ(ppt, r);
            }
            else if (key == Res.PPT_Wenzys)
            {
                num = this.Huandengpian_Wenzys(ppt, r);
            }
            else if (key == Res.PPT_TableNeiRong)
            {
                // Content checks such as this one take the same two arguments as the formatting
                // checks. Which slide or shape they inspect comes from the check itself or from r,
                // not from this method.
                num = this.Huandengpian_TableNeiRong(ppt, r);
            }
            else if (key == Res.PPT_Neir)
            {
                num = this.Huandengpian_Neir(ppt, r);
            }
            else if (key == Res.PPT_BeiZhuNeir)
            {
                num = this.Huandengpian_BeiZhuNeir(ppt, r);
            }
            else if (key == Res.PPT_文本框左右映射)
            {
                num = this.Huandengpian_WordWeiZhi(ppt, r);
            }
            else if (key == Res.PPT_表格生成提示框)
            {
                // This is one of the paired branches: the key names a table prompt box, and the
                // call goes to the table font-size check.
                num = this.Huandengpian_TableZhiHao(ppt, r);
            }
            else if (key == Res.PPT_图片抽象色块)
            {
                num = this.Huandengpian_Zixing(ppt, r);
            }
            else if (key == Res.PPT_Xiahx)
            {
                num = this.Huandengpian_Xiahx(ppt, r);
            }
            else if (key == Res.PPT_WenzJJ)
            {
                num = this.Huandengpian_WenzJJ(ppt, r);
            }
            else if (key == Res.PPT_Yinying)
            {
                num = this.Huandengpian_Yinying(ppt, r);
            }
            else if (key == Res.PPT_FYFangS)
            {
                num = this.Huandengpian_FYFangS(ppt, r);
            }
            else if (key == Res.PPT_Zit)
            {
                num = this.Huandengpian_Zit(ppt, r);
            }
            else if (key == Res.PPT_右下倾斜字体)
            {
                num = this.Huandengpian_YiD(ppt, r);
            }
            else if (key == Res.PPT_TableYangShi)
            {
                num = this.Huandengpian_TableYangShi(ppt, r);
            }
            else if (key == Res.PPT_TuXing)
            {
                num = this.Huandengpian_TuXing(ppt, r);
            }
            else if (key == Res.PPT_Zih)
            {
                num = this.Huandengpian_Zih(ppt, r);
            }
            else if (key == Res.PPT_Bans)
            {
                num = this.Huandengpian_Bans(ppt, r);
            }
            else if (key == Res.PPT_表格改变将末行设置为合计行)
            {
                // The total-row key is handled by Huandengpian_Charu. Moving or renaming either
                // side breaks the scoring of that grading point.
                num = this.Huandengpian_Charu(ppt, r);
            }
            else if (key == Res.PPT_表格粘贴排版)
            {
                num = this.Huandengpian_JianTie(ppt, r);
            }
            else if (key == Res.PPT_WordArtDuiQi)
            {
                num = this.Huandengpian_WordArtDuiQi(ppt, r);
            }
            else if (key == Res.PPT_WordArtKuanDu)
            {
                num = this.Huandengpian_WordArtKuanDu(ppt, r);
            }
            else if (key == Res.PPT_WordArt)
            {
                num = this.Huandengpian_WordArt(ppt, r);
            }
            else if (key == Res.PPT_TableAlignment)
            {
                num = this.Huandengpian_TableAlignment(ppt, r);
            }
            else if (key == Res.PPT_GDTCBJ)
            {
                num = this.Huandengpian_GDTCBJ(ppt, r);
            }
            else if (key == Res.PPT_Foutu)
            {
                num = this.Huandengpian_Foutu(ppt, r);
            }
            else if (key == Res.PPT_文本框的长度)
            {
                // This is the last test in the chain, so a key that reaches it has already failed
                // every earlier comparison. If it fails here too, num keeps its initial zero.
                num = this.Huandengpian_Mob(ppt, r);
            }
            // Exactly one check runs per call, or none, and its float comes back without clamping,
            // rounding or scaling.
            return num;
        }

    }
}
