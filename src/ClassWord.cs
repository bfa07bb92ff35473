/*
 * Maps one marking key to one grading check and returns that check's score. The key is compared,
 * in source order, with strings fetched from StringTable by numeric index. The first equal string
 * selects a single check method, which receives the Word document and the score point as given.
 * That method's float result is returned as is. A key that equals none of the fetched strings
 * falls through every comparison and yields zero.
 */
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// 测试word
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float CheckPoint(Microsoft.Office.Interop.Word.Document doc, string key, Word_ScorePoint r)
        {
            // Starting at zero is what makes an unrecognised key score nothing: only a matching
            // branch overwrites res, and nothing here throws when no branch matches.
            float res = 0f;
            // C# string == compares by value, ordinally and case-sensitively, so a key that
            // differs from the table text only in letter case or by a trailing space matches
            // nothing and scores 0. An unmatched key costs one StringTable.Get call for every
            // branch tested.
            if (key == StringTable.Get(1182))
            {
                // Branches are tested top to bottom and the first equal string wins. If two
                // indices ever returned the same text, the later branch could never run, so a new
                // key needs text that no earlier index returns.
                res = Biaoge_wenzi(doc, r);
            }
            else if (key == StringTable.Get(45112))
            {
                // Every check receives the same two arguments, doc and r, and its return value
                // becomes the score; no branch inspects or adjusts that value.
                res = Wenben_tihuan(doc, r);
            }
            else if (key == StringTable.Get(45142))
            {
                // From the second branch on, the indices ascend with branch order, from 45112 up
                // to 49612, so a branch can be located by its index; 1182 in the first branch is
                // the only one out of that order.
                res = Wenben_NeiRong(doc, r);
            }
            else if (key == StringTable.Get(45174))
            {
                res = Wenben_zihao(doc, r);
            }
            else if (key == StringTable.Get(45202))
            {
                res = Wenben_Zhiti(doc, r);
            }
            else if (key == StringTable.Get(45230))
            {
                res = Wenben_Cuti(doc, r);
            }
            else if (key == StringTable.Get(45256))
            {
                res = Wenben_yanse(doc, r);
            }
            else if (key == StringTable.Get(45284))
            {
                res = Wenben_Xiahuaxian(doc, r);
            }
            else if (key == StringTable.Get(45322))
            {
                res = Wenben_zhaozhonghao(doc, r);
            }
            else if (key == StringTable.Get(45364))
            {
                // Wenben_Diwenysh and Wenben_diwenys are separate methods picked by separate keys,
                // 45364 and 45398; their names differ only in letter case and one trailing letter,
                // so confirm which one a change is meant for.
                res = Wenben_Diwenysh(doc, r);
            }
            else if (key == StringTable.Get(45398))
            {
                res = Wenben_diwenys(doc, r);
            }
            else if (key == StringTable.Get(45430))
            {
                res = Wenben_ZFBiankuang(doc, r);
            }
            else if (key == StringTable.Get(45470))
            {
                res = Wenben_zhiFuxg(doc, r);
            }
            else if (key == StringTable.Get(45502))
            {
                res = Wenben_WenBenxg(doc, r);
            }
            else if (key == StringTable.Get(45536))
            {
                res = Wenben_Wenzixg(doc, r);
            }
            else if (key == StringTable.Get(45568))
            {
                // Wenben_Wenzijianju and wenben_jianju, the latter starting lower case, are
                // distinct methods reached by keys 45568 and 45608.
                res = Wenben_Wenzijianju(doc, r);
            }
            else if (key == StringTable.Get(45608))
            {
                res = wenben_jianju(doc, r);
            }
            else if (key == StringTable.Get(45638))
            {
                res = Wenben_WenZhifx(doc, r);
            }
            else if (key == StringTable.Get(45672))
            {
                // The next eight branches form two parallel runs, Wenben_jiaozhu then
                // Wenben_weizhu, each with the suffixes szwz, bhgs, qsbh and bhfs in the same
                // order; each key still selects exactly one method.
                res = Wenben_jiaozhuszwz(doc, r);
            }
            else if (key == StringTable.Get(45712))
            {
                res = Wenben_jiaozhubhgs(doc, r);
            }
            else if (key == StringTable.Get(45752))
            {
                res = Wenben_jiaozhuqsbh(doc, r);
            }
            else if (key == StringTable.Get(45792))
            {
                res = Wenben_jiaozhubhfs(doc, r);
            }
            else if (key == StringTable.Get(45832))
            {
                res = Wenben_weizhuszwz(doc, r);
            }
            else if (key == StringTable.Get(45870))
            {
                res = Wenben_weizhubhgs(doc, r);
            }
            else if (key == StringTable.Get(45908))
            {
                res = Wenben_weizhuqsbh(doc, r);
            }
            else if (key == StringTable.Get(45946))
            {
                res = Wenben_weizhubhfs(doc, r);
            }
            else if (key == StringTable.Get(45984))
            {
                // The four Wenben_biankuang checks run through the suffixes ysh, ys, xx and kd on
                // consecutive indices 45984 to 46106.
                res = Wenben_biankuangysh(doc, r);
            }
            else if (key == StringTable.Get(46026))
            {
                res = Wenben_biankuangys(doc, r);
            }
            else if (key == StringTable.Get(46066))
            {
                res = Wenben_biankuangxx(doc, r);
            }
            else if (key == StringTable.Get(46106))
            {
                res = Wenben_biankuangkd(doc, r);
            }
            else if (key == StringTable.Get(46146))
            {
                // Biaoge_diwenys and Biaoge_diwen are distinct methods on keys 46146 and 46178,
                // parallel to the Wenben pair earlier.
                res = Biaoge_diwenys(doc, r);
            }
            else if (key == StringTable.Get(46178))
            {
                res = Biaoge_diwen(doc, r);
            }
            else if (key == StringTable.Get(46206))
            {
                // All Duanluo checks sit together on indices 46206 through 46678, so a Duanluo key
                // never reaches a Yemian or Biaoge branch.
                res = Duanluo_duiq(doc, r);
            }
            else if (key == StringTable.Get(46234))
            {
                res = Duanluo_Suojin(doc, r);
            }
            else if (key == StringTable.Get(46266))
            {
                res = Duanluo_Shouhangsj(doc, r);
            }
            else if (key == StringTable.Get(46306))
            {
                res = Duanluo_duanjj(doc, r);
            }
            else if (key == StringTable.Get(46338))
            {
                res = Duanluo_DaGangjb(doc, r);
            }
            else if (key == StringTable.Get(46374))
            {
                res = Duanluo_FenYe(doc, r);
            }
            else if (key == StringTable.Get(46404))
            {
                res = Duanluo_Shouzixch(doc, r);
            }
            else if (key == StringTable.Get(46442))
            {
                res = Duanluo_Shouzixg(doc, r);
            }
            else if (key == StringTable.Get(46478))
            {
                res = Duanluo_chaif(doc, r);
            }
            else if (key == StringTable.Get(46508))
            {
                res = Duanluo_heb(doc, r);
            }
            else if (key == StringTable.Get(46534))
            {
                res = Duanluo_YiDong(doc, r);
            }
            else if (key == StringTable.Get(46566))
            {
                res = Duanluo_xianmufh(doc, r);
            }
            else if (key == StringTable.Get(46602))
            {
                res = Duanluo_xianmubh(doc, r);
            }
            else if (key == StringTable.Get(46638))
            {
                res = Duanluo_xianmudjfh(doc, r);
            }
            else if (key == StringTable.Get(46678))
            {
                res = Duanluo_hangjj(doc, r);
            }
            else if (key == StringTable.Get(46710))
            {
                // Juzi_ziti on key 46710 is a separate check from Zifu_zitizixing on key 48906,
                // even though both names contain ziti.
                res = Juzi_ziti(doc, r);
            }
            else if (key == StringTable.Get(46732))
            {
                // Yemian checks are not contiguous: this run ends at 47136, and further Yemian
                // branches appear from 48514, at 48940, and from 49098 onward.
                res = Yemian_Lanshu(doc, r);
            }
            else if (key == StringTable.Get(46762))
            {
                res = Yemian_Lanjianju(doc, r);
            }
            else if (key == StringTable.Get(46798))
            {
                res = Yemian_fengexian(doc, r);
            }
            else if (key == StringTable.Get(46834))
            {
                res = Yemian_Lankuan(doc, r);
            }
            else if (key == StringTable.Get(46866))
            {
                res = Yemian_bianju(doc, r);
            }
            else if (key == StringTable.Get(46896))
            {
                res = Yemian_Zhuangdingxianwz(doc, r);
            }
            else if (key == StringTable.Get(46946))
            {
                res = Yemian_Zhixingk(doc, r);
            }
            else if (key == StringTable.Get(46980))
            {
                res = Yemian_Zhixinfx(doc, r);
            }
            else if (key == StringTable.Get(47014))
            {
                res = Yemian_BanShiymyj(doc, r);
            }
            else if (key == StringTable.Get(47052))
            {
                res = Yemian_BanShidqfs(doc, r);
            }
            else if (key == StringTable.Get(47090))
            {
                res = Yemian_CZDuiQiFangShi(doc, r);
            }
            else if (key == StringTable.Get(47136))
            {
                res = Yemian_BanShiwzfx(doc, r);
            }
            else if (key == StringTable.Get(47174))
            {
                // The long Biaoge run starts here at key 47174 and continues to 48476 with no
                // other prefix between.
                res = Biaoge_Hanggao(doc, r);
            }
            else if (key == StringTable.Get(47206))
            {
                res = Biaoge_Liekuan(doc, r);
            }
            else if (key == StringTable.Get(47238))
            {
                res = Biaoge_Chuizhidq(doc, r);
            }
            else if (key == StringTable.Get(47274))
            {
                res = Biaoge_DanYuanGedq(doc, r);
            }
            else if (key == StringTable.Get(47314))
            {
                res = Biaoge_WenZhizt(doc, r);
            }
            else if (key == StringTable.Get(47348))
            {
                res = Biaoge_Wenzijianju(doc, r);
            }
            else if (key == StringTable.Get(47388))
            {
                res = Biaoge_WenziTuChu(doc, r);
            }
            else if (key == StringTable.Get(47426))
            {
                res = Biaoge_WZhxiaoguo(doc, r);
            }
            else if (key == StringTable.Get(47464))
            {
                res = Biaoge_WenZhizx(doc, r);
            }
            else if (key == StringTable.Get(47498))
            {
                res = Biaoge_WenZhizh(doc, r);
            }
            else if (key == StringTable.Get(47532))
            {
                res = Biaoge_WenZhiys(doc, r);
            }
            else if (key == StringTable.Get(47566))
            {
                res = Biaoge_WenZhixg(doc, r);
            }
            else if (key == StringTable.Get(47600))
            {
                res = Biaoge_WenZhifx(doc, r);
            }
            else if (key == StringTable.Get(47634))
            {
                res = Biaoge_hangshu(doc, r);
            }
            else if (key == StringTable.Get(47666))
            {
                res = Biaoge_LieShu(doc, r);
            }
            else if (key == StringTable.Get(47696))
            {
                // Biaoge_Biaotibkxx is on key 47696, but its siblings Biaoge_Biaotibkys and
                // Biaoge_Biaotibkkd are much later, on 48256 and 48294.
                res = Biaoge_Biaotibkxx(doc, r);
            }
            else if (key == StringTable.Get(47734))
            {
                // The three Neixian checks and the three Waibiankuang checks that follow use the
                // same suffix order, xx, ys, kd, on consecutive indices.
                res = Biaoge_Neixianxx(doc, r);
            }
            else if (key == StringTable.Get(47770))
            {
                res = Biaoge_Neixianys(doc, r);
            }
            else if (key == StringTable.Get(47806))
            {
                res = Biaoge_Neixiankd(doc, r);
            }
            else if (key == StringTable.Get(47842))
            {
                res = Biaoge_Waibiankuangxx(doc, r);
            }
            else if (key == StringTable.Get(47888))
            {
                res = Biaoge_Waibiankuangys(doc, r);
            }
            else if (key == StringTable.Get(47934))
            {
                res = Biaoge_Waibiankuangkd(doc, r);
            }
            else if (key == StringTable.Get(47980))
            {
                res = Biaoge_DuiQifs(doc, r);
            }
            else if (key == StringTable.Get(48012))
            {
                res = Biaoge_chongfubiaotihang(doc, r);
            }
            else if (key == StringTable.Get(48064))
            {
                res = Biaoge_ShuiPingDQfs(doc, r);
            }
            else if (key == StringTable.Get(48106))
            {
                // Biaoge_BiaoGeZDTZ, Biaoge_ZhiDongTZBG and Biaoge_AutoFormat are three distinct
                // methods on keys 48106, 48394 and 48476.
                res = Biaoge_BiaoGeZDTZ(doc, r);
            }
            else if (key == StringTable.Get(48144))
            {
                // Biaoge_WenZihr here, with Biaoge_WenZihrJLXX and Biaoge_WenZihrDQ on keys 48802
                // and 48842, forms a family of three separately keyed checks.
                res = Biaoge_WenZihr(doc, r);
            }
            else if (key == StringTable.Get(48176))
            {
                // Biaoge_DanYuanGehb, Biaoge_DanYuanGecf, Biaoge_Hebing, Biaoge_Chaifen and
                // Biaoge_AdvancedMergeCells each have their own key, so a change to one does not
                // reach the others.
                res = Biaoge_DanYuanGehb(doc, r);
            }
            else if (key == StringTable.Get(48216))
            {
                res = Biaoge_DanYuanGecf(doc, r);
            }
            else if (key == StringTable.Get(48256))
            {
                res = Biaoge_Biaotibkys(doc, r);
            }
            else if (key == StringTable.Get(48294))
            {
                res = Biaoge_Biaotibkkd(doc, r);
            }
            else if (key == StringTable.Get(48332))
            {
                res = Biaoge_Hebing(doc, r);
            }
            else if (key == StringTable.Get(48362))
            {
                res = Biaoge_Chaifen(doc, r);
            }
            else if (key == StringTable.Get(48394))
            {
                res = Biaoge_ZhiDongTZBG(doc, r);
            }
            else if (key == StringTable.Get(48434))
            {
                // Biaoge_BorderSingle, Wenben_BorderSingle and Wenben_WenBorderSingle, on keys
                // 48434, 49136 and 49178, are three distinct methods despite their shared suffix.
                res = Biaoge_BorderSingle(doc, r);
            }
            else if (key == StringTable.Get(48476))
            {
                res = Biaoge_AutoFormat(doc, r);
            }
            else if (key == StringTable.Get(48514))
            {
                // Yemian_Yemei, Yemian_Yemei_YS and Yemian_Yemeiymgs are keyed separately, as are
                // Yemian_Yejiao and Yemian_Yejiaoymgs just below.
                res = Yemian_Yemei(doc, r);
            }
            else if (key == StringTable.Get(48542))
            {
                res = Yemian_Yemei_YS(doc, r);
            }
            else if (key == StringTable.Get(48576))
            {
                res = Yemian_Yemeiymgs(doc, r);
            }
            else if (key == StringTable.Get(48612))
            {
                res = Yemian_Yejiao(doc, r);
            }
            else if (key == StringTable.Get(48642))
            {
                res = Yemian_Yejiaoymgs(doc, r);
            }
            else if (key == StringTable.Get(48680))
            {
                res = Yemian_Yema(doc, r);
            }
            else if (key == StringTable.Get(48706))
            {
                res = Yemian_BanShijeqswz(doc, r);
            }
            else if (key == StringTable.Get(48748))
            {
                res = Yemian_Zhuangdingxianyyfw(doc, r);
            }
            else if (key == StringTable.Get(48802))
            {
                res = Biaoge_WenZihrJLXX(doc, r);
            }
            else if (key == StringTable.Get(48842))
            {
                res = Biaoge_WenZihrDQ(doc, r);
            }
            else if (key == StringTable.Get(48878))
            {
                // Biaoge_Paixu on 48878 is the last branch in the plain indexed sequence before a
                // mixed run of Zifu, Yemian, Wenben and Biaoge checks.
                res = Biaoge_Paixu(doc, r);
            }
            else if (key == StringTable.Get(48906))
            {
                res = Zifu_zitizixing(doc, r);
            }
            else if (key == StringTable.Get(48940))
            {
                res = Yemian_Jubianjie(doc, r);
            }
            else if (key == StringTable.Get(48976))
            {
                // Wenben_FootnoteContent and Wenben_jiaoZhuNeiRong, on keys 48976 and 49298, are
                // separate methods reached by separate keys.
                res = Wenben_FootnoteContent(doc, r);
            }
            else if (key == StringTable.Get(49024))
            {
                res = Biaoge_CellMargins(doc, r);
            }
            else if (key == StringTable.Get(49064))
            {
                // Wenben_GStihuan on 49064 is distinct from Wenben_tihuan on 45112.
                res = Wenben_GStihuan(doc, r);
            }
            else if (key == StringTable.Get(49098))
            {
                res = Yemian_WordFormat(doc, r);
            }
            else if (key == StringTable.Get(49136))
            {
                res = Wenben_BorderSingle(doc, r);
            }
            else if (key == StringTable.Get(49178))
            {
                res = Wenben_WenBorderSingle(doc, r);
            }
            else if (key == StringTable.Get(49226))
            {
                res = Yemian_WordRowcle(doc, r);
            }
            else if (key == StringTable.Get(49264))
            {
                res = Yemian_ShuiYing(doc, r);
            }
            else if (key == StringTable.Get(49298))
            {
                res = Wenben_jiaoZhuNeiRong(doc, r);
            }
            else if (key == StringTable.Get(49344))
            {
                res = Biaoge_AdvancedMergeCells(doc, r);
            }
            else if (key == StringTable.Get(49398))
            {
                // Yemian_YMYanSe on 49398 is a different method from Yemian_Yemei_YS on 48542.
                res = Yemian_YMYanSe(doc, r);
            }
            else if (key == StringTable.Get(49430))
            {
                // Yemian_ChaRuYeMei and Yemian_ChaRuYeMeiFont are adjacent but independent
                // branches on 49430 and 49468.
                res = Yemian_ChaRuYeMei(doc, r);
            }
            else if (key == StringTable.Get(49468))
            {
                res = Yemian_ChaRuYeMeiFont(doc, r);
            }
            else if (key == StringTable.Get(49514))
            {
                res = Yemian_BianKuan(doc, r);
            }
            else if (key == StringTable.Get(49548))
            {
                res = Wenben_SCWenZhi(doc, r);
            }
            else if (key == StringTable.Get(49582))
            {
                // Wenben_HyLink on 49582 is the next-to-last branch tested.
                res = Wenben_HyLink(doc, r);
            }
            else if (key == StringTable.Get(49612))
            {
                // WenBen_ZFJJ, spelled with a capital B, is the last branch; a key that reaches
                // past this comparison without a match leaves res at its initial 0.
                res = WenBen_ZFJJ(doc, r);
            }
            // The score is passed back unchanged, with no clamping, rounding or summing. Each call
            // runs at most one check, so grading several points needs one call per key.
            return res;
        }
    }
}
