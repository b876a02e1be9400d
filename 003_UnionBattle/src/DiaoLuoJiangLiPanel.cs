/*
 * Lists each boss in GameInfo BossRewardDrop with its stats and drop table, under a title and a
 * tip bar that has a back button. For every boss whose card id resolves in CardAllInfo, it adds
 * one info item and then one reward item to the same scroll list, so every boss is followed by its
 * drops. A boss whose card is missing gets neither item. selectAction is read only when a button
 * is clicked, so Init only needs to run before the first click.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class DiaoLuoJiangLiPanel : PageBase
{
    UIScrollList scrollList;
    Action<TiaoZhanPanel> selectAction;
    string mainPath = "TiaoZhan/";
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public void Init(Action<TiaoZhanPanel> selectAction)
    {
        this.selectAction = selectAction;
    }
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle(this.gameObject, -200f, MLString.DIAO_LUO_JIANG_LI, string.Empty);
        CreateTip();
        // The list starts just below the tip bar, which sits at y 79.2, and runs to the page
        // bottom converted into local units.
        scrollList = CreateScrollList(72.31747f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135, true, 1.2f);

        foreach (KeyValuePair<int, ZhanChangBoss> kvp in GameDataMng.GameInfo.BossRewardDrop)
        {
            CreateOneBoss(kvp.Value);
        }
    }
    void CreateTip()
    {
        GameObject TipObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 79.22314f, -200f), "TipObj", false);
        Goblin.CreateSimple(TipObj.transform, new Vector3(-18.9906f, 0), mainPath + "msg_long");
        ComUICtrl.CreatText(TipObj, new Vector3(-59.2737f, 0.287735f, -1f), "TIP", MLString.BEN_ZHOU_BOSS, Color.white, FontSize.SML);
        ComUICtrl.CreateTexButton(TipObj, new Vector3(47.18877f, 0f, 0f), delegate()
        {
            selectAction(TiaoZhanPanel.Home);
        }, MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    void CreateOneBoss(ZhanChangBoss bossInfo)
    {
        CardOrgAttr cardOrg;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(bossInfo.CardID, out cardOrg))
        {
            GameObject itemBoss = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform).gameObject;
            Goblin.CreateSimple(itemBoss.transform, new Vector3(0, 26.66916f), mainPath + "shred_up");

            float starPositionX = 38.34161f;
            float star_add = 12f;
            // Moves the first star left by half the total spacing. Grade 3 gives 38.34 - 18 =
            // 20.34, so the stars land at 20.34, 32.34 and 44.34.
            starPositionX -= cardOrg.Grade * star_add / 2;
            for (int i = 0; i < cardOrg.Grade; i++)
            {
                Goblin.CreateSimple(itemBoss.transform, new Vector3(starPositionX, -28.83203f, -5f), "comm/Star2");
                starPositionX += star_add;
            }

            // The rows step down by 9 from -0.897: attack, defence, HP, and then the skill row at
            // about -27.9. Labels sit at x -48.2, and values are right-anchored at 3.46.
            float dianji_start = -0.8972168f;
            float dianji_add = -9;
            float dianjix = -48.2442f;
            float dianji_numx = 3.461933f;

            Goblin.CreateSimple(itemBoss.transform, new Vector3(31.76325f, -5.393759f), "Cards/" + bossInfo.Image);

            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, 16.43464f, -1f), "Name", "BOSS " + bossInfo.Name, Color.white, FontSize.BIG);
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, 7.933144f, -1f), "Drop_Type", string.Format(MLString.N_CengYuDao, bossInfo.floor), Color.white, FontSize.BIG);
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, dianji_start), "Attack_MAX", MLString.GONG_JI_MAX, Color.white, FontSize.SML);
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianji_numx, dianji_start), "Attack", cardOrg.AttackAll + "", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

            dianji_start += dianji_add;
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, dianji_start), "Defence_MAX", MLString.FANG_YU_MAX, Color.white, FontSize.SML);
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianji_numx, dianji_start), "Defence", cardOrg.DefenceAll + "", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

            dianji_start += dianji_add;
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, dianji_start), "HP_MAX", MLString.SHENG_MING_MAX, Color.white, FontSize.SML);
            ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianji_numx, dianji_start), "HP", cardOrg.HPAll + "", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

            dianji_start += dianji_add;

            OneSkillInfo skill;
            // The skill row appears only when OrgSkill1 is found in CardSkill. Otherwise the item
            // ends after HP.
            if (GameDataMng.GameInfo.CardSkill.TryGetValue(cardOrg.OrgSkill1, out skill))
            {
                ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianjix, dianji_start), "HP_MAX", MLString.JI_NENG, Color.white, FontSize.SML);
                ComUICtrl.CreatText(itemBoss.gameObject, new Vector3(dianji_numx, dianji_start), "HP", skill.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
            }
            scrollList.AddItem(itemBoss);
            // The reward item is added right after the boss item, so their order in the list pairs
            // them.
            CreateOnReward(bossInfo.Reward);
        }
    }

    /// <summary>
    /// A null reward adds no item. A reward whose maps are all empty, or hold only unknown ids,
    /// still adds an empty item.
    /// </summary>
    void CreateOnReward(bagReward bagReward)
    {
        if (bagReward == null)
        {
            return;
        }
        GameObject rewardObj = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform).gameObject;


        float start_Y = 0f;
        float add_Y = 10f;

        float textX = -50f;
        float textNunmX = 40f;

        // One shared counter spaces every row 10 units apart across cards, shreds and items. For
        // example, one card and two items give rows at y 0, -10 and -20. Ids that are not found
        // are skipped without using up a row.
        int cnt = 0;
        if (bagReward.Card != null && bagReward.Card.Count != 0)
        {
            foreach (KeyValuePair<int, int> kvp in bagReward.Card)
            {
                CardOrgAttr cardOrg;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kvp.Key, out cardOrg))
                {
                    ComUICtrl.CreatText(rewardObj, new Vector3(textX, start_Y - add_Y * cnt), "Reward", string.Format("·{0}星{1}卡", cardOrg.Grade, cardOrg.Name), Color.white, FontSize.SML);
                    // The right column reads "1/N", where N comes from GetValueStr.
                    ComUICtrl.CreatText(rewardObj, new Vector3(textNunmX, start_Y - add_Y * cnt), "RewardNum", string.Format("{0}/{1}", 1, GetValueStr(kvp.Value)), Color.white, FontSize.SML);
                    cnt++;
                }
            }
        }
        // This block uses the same layout as cards, with the grade and name put into the shred
        // text.
        if (bagReward.CShred != null && bagReward.CShred.Count != 0)
        {
            CardOrgAttr cardOrg;
            foreach (KeyValuePair<int, int> kvp in bagReward.CShred)
            {
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kvp.Key, out cardOrg))
                {
                    ComUICtrl.CreatText(rewardObj, new Vector3(textX, start_Y - add_Y * cnt), "Reward", string.Format("·{0}星{1}虎符", cardOrg.Grade, cardOrg.Name), Color.white, FontSize.SML);
                    ComUICtrl.CreatText(rewardObj, new Vector3(textNunmX, start_Y - add_Y * cnt), "RewardNum", string.Format("{0}/{1}", 1, GetValueStr(kvp.Value)), Color.white, FontSize.SML);
                    cnt++;
                }
            }
        }
        if (bagReward.Item != null && bagReward.Item.Count != 0)
        {
            OneItemInfo itemInfo;
            foreach (KeyValuePair<int, int> kvp in bagReward.Item)
            {
                if (GameDataMng.GameInfo.Item.TryGetValue(kvp.Key, out itemInfo))
                {
                    ComUICtrl.CreatText(rewardObj, new Vector3(textX, start_Y - add_Y * cnt), "Reward", string.Format("·{0}", itemInfo.Name), Color.white, FontSize.SML);
                    ComUICtrl.CreatText(rewardObj, new Vector3(textNunmX, start_Y - add_Y * cnt), "RewardNum", string.Format("{0}/{1}", 1, GetValueStr(kvp.Value)), Color.white, FontSize.SML);
                    cnt++;
                }
            }
        }

        scrollList.AddItem(rewardObj);
    }

    /// <summary>
    /// A positive value gives its digits, so 5 gives "1/5". Zero or a negative value gives
    /// MLString.WU_QIONG_DA.
    /// </summary>
    string GetValueStr(int value)
    {
        if (value > 0)
        {
            return value.ToString();
        }
        else
        {
            return MLString.WU_QIONG_DA;
        }
    }
    void OnClickBack()
    {
        // Has the same effect as the tip bar's back button.
        selectAction(TiaoZhanPanel.Home);
    }
}
