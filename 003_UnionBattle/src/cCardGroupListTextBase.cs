/*
 * Computes stat totals for a lineup given as card ids and draws them as text on this object.
 * getOrgAttrSum adds up raw card stats. getAttrSum starts from that sum and, unless the stat is
 * Soul or bonuses are off, stacks percent bonuses from a talent, an active toast buff, the last
 * area's reward and completed formation effects, then adds a leadership amount and equipped item
 * values. Along the way it records one display entry per bonus kind in a shared dictionary.
 * TotalValue draws the orgList total, and setChangeData draws the curList minus orgList difference
 * through Compare; neither list is assigned in this class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class cCardGroupListTextBase : MonoBehaviour {
    /// <summary>
    /// These are the keys for ShowBuffInfoDic, so each bonus kind has at most one display entry.
    /// </summary>
    public enum JiaChengType {
        LING_DAO_JIA_CHENG = 0,
        ZUI_JIU_BUFF = 1,
        TONG_QUE_TAI = 2,
        LING_DI = 3,
        BING_FA_XIAO_GUO = 4,
        LIAN_SHENG_BUFF = 5,
        ZHUANG_BEI = 6,
    }
    /// <summary>
    /// Filled by getAttrSum, with ContainsKey checks so repeated calls add nothing new. Entries are
    /// never removed here.
    /// </summary>
    private Dictionary<JiaChengType,ShowBuffInfo> ShowBuffInfoDic = new Dictionary<JiaChengType, ShowBuffInfo>();
    protected List<int> curList;
    protected List<int> orgList;

    private SpriteText ShowToastBuffInfoText;
    /// <summary>
    /// Appended to on every getAttrSum call that finds a positive area bonus for the asked stat, so
    /// it grows with each recount.
    /// </summary>
    private List<string> lingDiNeiRongList = new List<string>();
    private List<string> bingFaNeiRongList = new List<string>();
    private Dictionary<bingFaZhuangTaiType,List<int>> ZhenXingList;
    /// <summary>
    /// Formation percents per stat, cleared and refilled on each call that finds completed effects.
    /// </summary>
    private float bingFaGongJiLiJiaCheng = 0f;
    private float bingFaFangYuLiJiaCheng = 0f;
    private float bingFaShengMingLiJiaCheng = 0f;

    /// <summary>
    /// Sums one raw stat over card ids, skipping 0 placeholders. The recognised names are
    /// AttackAndAdd, DefenceAndAdd, HPAndAdd and Soul; any other name gives 0. Each id is read with
    /// the indexer, not with TryGetValue as in getAttrSum.
    /// </summary>
    public int getOrgAttrSum(List<int> cards, string attrName) {
        int originSum = 0;

        cards.ForEach(delegate (int id) {
            if (id != 0) {
                var card = GameDataMng.UserInfo.cards[id];
                if(attrName == "AttackAndAdd") {
                    originSum += card.Attack;
                } else if(attrName == "DefenceAndAdd") {
                    originSum += card.Defence;
                } else if(attrName == "HPAndAdd") {
                    originSum += card.HP;
                } else if(attrName == "Soul") {
                    originSum += card.Soul;
                }
            }
        });
        return originSum;
    }
    /// <summary>
    /// Clears the formation bonus fields. getAttrSum also clears them before summing the formation
    /// percents on each call.
    /// </summary>
    public void ReSetBingFaXiaoGuo() {
        bingFaGongJiLiJiaCheng = 0f;
        bingFaFangYuLiJiaCheng = 0f;
        bingFaShengMingLiJiaCheng = 0f;
    }

    /// <summary>
    /// Returns the stat total with bonuses. Percent bonuses are summed into jiaChengNum and scale
    /// the raw sum; the leadership amount and equipment values are added after that. For Soul, or
    /// when totalValueType is not HaveJiaCheng, the raw sum is returned unchanged.
    /// </summary>
    public int getAttrSum(List<int> cards, string attrName) {
        int originSum = getOrgAttrSum(cards, attrName);
        float jiaChengNum = 0f;
        float LingDaoJiaChengNum = 0f;
        if(totalValueType == TotalValueType.HaveJiaCheng && attrName != "Soul") {
            
            // The talent rank counts directly as an HP percent; for example, rank 5 adds 5%.
            if (attrName == "HPAndAdd") {//同缺泰
                int FanHuRank = 0;
                GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentFangHu,out FanHuRank);
                if (FanHuRank > 0)
                {
                    if (!ShowBuffInfoDic.ContainsKey( JiaChengType.TONG_QUE_TAI))
                    {
                        ShowBuffInfo showBuff = new ShowBuffInfo();
                        showBuff.BuffName = MLString.TONG_QUE_TAI_JIA_CHENG;
                        showBuff.BuffNeiRongList.Add(MLString.SHENG_MING_ZHI + "  +" + FanHuRank  + "%");
                        ShowBuffInfoDic.Add(JiaChengType.TONG_QUE_TAI, showBuff);
                    }
                    jiaChengNum += FanHuRank;
                }
            }
            // For each card in mainCards, the bonus is the rank's percent of that card's own stat.
            // The value is assigned rather than added, so with several main cards the last one in
            // the list sets it. Example: rank 5 and Attack 200 give 1000 / 100 = 10.
            foreach (var card in cards) {//领导
                if (card != 0)
                {
                    var cardInfo = GameDataMng.UserInfo.cards[card];
                    if (MainMenuMeths.mainCards.Contains(cardInfo.ID))
                    {
                        int LingDaoRank = 0;
                        GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentLindao, out LingDaoRank);
                        if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LING_DAO_JIA_CHENG) && LingDaoRank != 0)
                        {
                            ShowBuffInfo showBuff = new ShowBuffInfo();
                            showBuff.BuffName = MLString.LING_DAO_JIA_CHENG;
                            showBuff.BuffNeiRongList.Add(MLString.ZHU_JIANG_QUAN_SHU_XING + "  +" + LingDaoRank + "%");
                            ShowBuffInfoDic.Add(JiaChengType.LING_DAO_JIA_CHENG, showBuff);
                        }
                        if (attrName == "AttackAndAdd")
                        {
                            LingDaoJiaChengNum = LingDaoRank * cardInfo.Attack;
                        }
                        else if (attrName == "DefenceAndAdd")
                        {
                            LingDaoJiaChengNum = LingDaoRank * cardInfo.Defence;

                        }
                        else if (attrName == "HPAndAdd")
                        {
                            LingDaoJiaChengNum = LingDaoRank * cardInfo.HP;
                        }
                        else if (attrName == "Soul")
                        {
                            LingDaoJiaChengNum = LingDaoRank * cardInfo.Soul;
                        }
                        LingDaoJiaChengNum /= 100f;
                    }
                }
            }
            // Counts only while its timer is positive and an ID is set. The buff's Attr percent
            // then applies to every stat except Soul.
            if (GameDataMng.UserInfo.Toast.UpdateTimer > 0f && GameDataMng.UserInfo.Toast.ID != 0)
            {//最舰buff
                ToastBuffItem thisToastInfo = GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID];
                if (!ShowBuffInfoDic.ContainsKey(JiaChengType.ZUI_JIU_BUFF))
                {
                    ShowBuffInfo showBuff = new ShowBuffInfo();
                    showBuff.BuffName = thisToastInfo.Name.ToString();
                    showBuff.BuffNeiRongList.Add(MLString.KA_ZU_ZONG_SHU_XING + "  +" + GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr + "%");
                    ShowBuffInfoDic.Add(JiaChengType.ZUI_JIU_BUFF, showBuff);
                }
                jiaChengNum += GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr;
            }

            // Reads the reward row for the last area. EquipATN takes that row's equipment percent
            // for the asked stat, and at the end it scales only the equipment sum.
            FightCityReward fightCityReward = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];
            int EquipATN = 0;//表示装备武将且该学位的属性加成（其实头顶加成的） 2015/4/15
            // The display entry is created when any of the three bonuses is positive, whichever
            // stat is being asked for.
            if(fightCityReward.AddATN > 0 || fightCityReward.AddDEF > 0 || fightCityReward.AddAHP > 0)
            {//领地增益buff
                if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LING_DI))
                {
                    ShowBuffInfo showBuff = new ShowBuffInfo();
                    showBuff.BuffName = string.Format(MLString.YI_JING_ZHAN_LING, GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID-1].Name, UserInfoUtils.GetLastAreaId());
                    ShowBuffInfoDic.Add(JiaChengType.LING_DI, showBuff);
                }
            }
            // Each stat adds only its own area percent.
            if (attrName == "AttackAndAdd")
            {
                if(fightCityReward.AddATN > 0)
                {
                    lingDiNeiRongList.Add(string.Format(MLString.QUAN_WU_JIANG_GONG_JI_LI, fightCityReward.AddATN + "%"));
                    jiaChengNum += fightCityReward.AddATN;
                }                    
                EquipATN = fightCityReward.EquipATN;
            }
            else if (attrName == "DefenceAndAdd")
            {
                if(fightCityReward.AddDEF > 0)
                {
                    lingDiNeiRongList.Add(string.Format(MLString.QUAN_WU_FANG_YU_LI, fightCityReward.AddDEF + "%"));
                    jiaChengNum += fightCityReward.AddDEF;
                }
                EquipATN = fightCityReward.EquipDEF;
            }
            else if (attrName == "HPAndAdd")
            {
                if(fightCityReward.AddAHP > 0)
                {
                    lingDiNeiRongList.Add(string.Format(MLString.QUAN_WU_SHENG_MING_LI, fightCityReward.AddAHP + "%"));
                    jiaChengNum += fightCityReward.AddAHP;
                }
                EquipATN = fightCityReward.EquipAHP;
            }
            // Only formation effects that are already complete add bonuses. Their percents are
            // summed into fields that are cleared first on each call; see ReSetBingFaXiaoGuo.
            ZhenXingList = FormationPage.FenXiZhenXing(ZhenRongPage.GetGridsInfo());
            // With no completed effect, the reset below is skipped; the fields keep their old
            // values but are not added.
            if(ZhenXingList[bingFaZhuangTaiType.YiDaCheng].Count > 0)
            {
                if (!ShowBuffInfoDic.ContainsKey(JiaChengType.BING_FA_XIAO_GUO))
                {
                    ShowBuffInfo showBuff = new ShowBuffInfo();
                    showBuff.BuffName = MLString.BING_FA_XIAO_GUO;
                    ShowBuffInfoDic.Add(JiaChengType.BING_FA_XIAO_GUO, showBuff);
                }
                ReSetBingFaXiaoGuo();
                foreach(int lineupEffectID in ZhenXingList[bingFaZhuangTaiType.YiDaCheng])
                {
                    // Only the field for the asked stat grows, and non-positive effect values are
                    // skipped.
                    if (attrName == "AttackAndAdd" && GameDataMng.GameInfo.LineupEffect[lineupEffectID].ATN > 0)
                    {
                        bingFaGongJiLiJiaCheng += GameDataMng.GameInfo.LineupEffect[lineupEffectID].ATN;
                    }
                    else if (attrName == "DefenceAndAdd" && GameDataMng.GameInfo.LineupEffect[lineupEffectID].DEF > 0)
                    {
                        bingFaFangYuLiJiaCheng += GameDataMng.GameInfo.LineupEffect[lineupEffectID].DEF;
                    }
                    else if (attrName == "HPAndAdd" && GameDataMng.GameInfo.LineupEffect[lineupEffectID].AHP > 0)
                    {
                        bingFaShengMingLiJiaCheng += GameDataMng.GameInfo.LineupEffect[lineupEffectID].AHP;
                    }
                }
                // The summed effect percent joins the other percents; for example, effects of 5
                // and 8 add 13%.
                if (attrName == "AttackAndAdd" && bingFaGongJiLiJiaCheng > 0f) {
                    jiaChengNum += bingFaGongJiLiJiaCheng;
                } else if (attrName == "DefenceAndAdd" && bingFaFangYuLiJiaCheng > 0f) {
                    jiaChengNum += bingFaFangYuLiJiaCheng;
                } else if (attrName == "HPAndAdd" && bingFaShengMingLiJiaCheng > 0f) {
                    jiaChengNum += bingFaShengMingLiJiaCheng;
                } 
            }
            // The streak buff only adds a display entry; its Attr is not added to any total.
            if(GameDataMng.UserInfo.StreakAdd != null)
            {
                if (GameDataMng.UserInfo.StreakAdd.UpdateTimer > 0f && GameDataMng.UserInfo.StreakAdd.ID != 0)
                {//连胜buff
                    StreakBuffItem thisStreakBuffItem = GameDataMng.GameInfo.StreakBuff[GameDataMng.UserInfo.StreakAdd.ID];
                    if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LIAN_SHENG_BUFF))
                    {
                        ShowBuffInfo showBuff = new ShowBuffInfo();
                        showBuff.BuffName = thisStreakBuffItem.Name.ToString();
                        showBuff.BuffNeiRongList.Add(string.Format(MLString.WU_JIANG_NENG_LI_TI_SHENG, GameDataMng.GameInfo.StreakBuff[GameDataMng.UserInfo.StreakAdd.ID].Attr));
                        ShowBuffInfoDic.Add(JiaChengType.LIAN_SHENG_BUFF, showBuff);
                    }
                }
            }


            // The values of all matching equipped items on every card in the list are summed.
            int zhuangBeiNum = 0;
            // Ids missing from the user's cards, such as 0, are skipped here through TryGetValue.
            // Each item's Attribute is truncated to int before it is added.
            for (int i = 0; i < cards.Count; i++)
            {
                OneCardInfo curCard = null;
                if(GameDataMng.UserInfo.cards.TryGetValue(cards[i],out curCard))
                {
                    foreach (KeyValuePair<int, OneEquipInfo> pair in GameDataMng.UserInfo.userEquip)
                    {
                        OneEquipInfo curEquip = pair.Value;
                        if (curEquip.CardID == curCard.ID)
                        {
                            // Attack reads type 1, Defence type 3 and HP type 2, the same type
                            // order the equipment panel uses for its rows.
                            if ((attrName == "AttackAndAdd" && curEquip.Type == 1) || (attrName == "DefenceAndAdd" && curEquip.Type == 3) || (attrName == "HPAndAdd" && curEquip.Type == 2))
                            {
                                zhuangBeiNum += (int)curEquip.Attribute;
                            }
                        }
                    }
                }
            }

            // Example: a raw sum of 1000 with 15% in percents gives 1150. Adding a leadership
            // bonus of 10, and equipment worth 200 scaled by an EquipATN of 10 to 220, gives 1380
            // after int truncation.
            originSum = (int)((float)originSum * (1f + jiaChengNum * 0.01f) + LingDaoJiaChengNum + (zhuangBeiNum * (1f + EquipATN * 0.01f)));
        }
        return originSum;
    }

    /// <summary>
    /// Any value other than HaveJiaCheng makes getAttrSum return raw sums.
    /// </summary>
    protected TotalValueType totalValueType = TotalValueType.HaveJiaCheng;

    /// <summary>
    /// Draws the total for orgList. Soul is shown in green with a prefix and never receives percent
    /// bonuses. Other stats show "0" while a guide is running.
    /// </summary>
    protected void TotalValue(string type, Vector3 pos) {
        if (type == "Soul") {
            SpriteText total = ComUICtrl.CreatText(base.gameObject, pos, type + "value", string.Empty, Color.green, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
            total.Text = MLString.COLOR_ITEMG_TONG_SHUAI_VALUE + getAttrSum(orgList, type).ToString();
        } else {
            SpriteText total = ComUICtrl.CreatText(base.gameObject, pos, type + "value", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
            if (GuidePage.isGuiding) {
                total.Text = "0";
            } else {
                total.Text = getAttrSum(orgList, type).ToString();
            }
        }
    }

    /// <summary>
    /// Shows the change from the original lineup to the current one. Both calls go through the same
    /// bonus path.
    /// </summary>
    public void setChangeData(string type, Vector3 pos) {
        Compare(getAttrSum(curList, type) - getAttrSum(orgList, type), type + "value", pos);
    }
    
    /// <summary>
    /// Gains show in green as "+n" and losses in red. Zero is also red, shown as " ( 0 )". Example:
    /// 1380 now against 1300 before gives " (+80 )".
    /// </summary>
    private void Compare(int value, string textName, Vector3 pos) {
        if (value > 0) {
            ComUICtrl.CreatText(base.gameObject, pos, textName, " (+" + value.ToString() + " )", Color.green);
        } else if (value < 0) {
            ComUICtrl.CreatText(base.gameObject, pos, textName, " (" + value.ToString() + " )", Color.red);
        } else {
            ComUICtrl.CreatText(base.gameObject, pos, textName, " ( " + value.ToString() + " )", Color.red);
        }
    }
}
