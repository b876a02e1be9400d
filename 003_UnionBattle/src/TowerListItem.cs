/*
 * Draws the list row for one tower: a banner, the tower image, and a lock icon when the tower is
 * beyond the unlocked level. It also shows one card per reward with its gained and drop counts.
 * Init must run before Start2, which reads towerInfo and the user's boss map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TowerListItem : UIListItemContainer
{
    ZhanYiTowerInfo towerInfo;

    public ZhanYiTowerInfo getTowerInfo()
    {
        return towerInfo;
    }

    public void Init(ZhanYiTowerInfo towerInfo)
    {
        this.towerInfo = towerInfo;
    }

    public override void Start2()
    {
        base.Start2();

        BossStageInfo bossMap = GameDataMng.UserInfo.UserBossMap;

        int towerId = towerInfo.ID;
        string towerName = towerInfo.Name;

        //绘制大框
        Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "TiaoZhan/banner", anchor: GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(transform, new Vector3(-50, 0, -1), "TiaoZhan/ta_"+towerId, anchor: GBE_Anchor.MiddleCenter);
        // A tower is locked when Unlock is below its ID: with Unlock 2, tower 3 shows the lock and
        // tower 2 does not.
        if (bossMap.Unlock < towerInfo.ID)
        {
            Goblin.CreateSimple(transform, new Vector3(-50, 0, -2), "MainPageInfo/icon_Lock", anchor: GBE_Anchor.MiddleCenter);
        }

        //绘制层数奖励
        ComUICtrl.CreatText(gameObject, new Vector3(-38, 14, -1), "TiaoZhan_TongTaJiangLi", MLString.TiaoZhan_TongTaJiangLi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        // Rewards run left to right from x -17 in steps of 30, so three rewards sit at -17, 13 and
        // 43.
        float fNextPosx = -17;
        float posY = -2;
        // In English, the reward row is placed at y 0.8 instead of -2.
        if (GameConfig.Language == LanguageType.EN)
        {
            posY = 0.8f;
        }

        foreach (KeyValuePair<int, int> kvp in towerInfo.Reward)
        {
            int cardId = kvp.Key;
            // Card info with ID -1 and only OrgCardID set, built from the reward's card id.
            OneCardInfo cardsInfo = new OneCardInfo();
            cardsInfo.ID = -1;
            cardsInfo.OrgCardID = cardId;

            CardCommon card = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(fNextPosx, posY, -1));
            card.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            card.Init(cardsInfo, true, false);

            //读取服务器数据库得到已经获得的数量
            int gainedNum = 0;
            // The gained count stays 0 when RewardGain has no entry for this tower or card;
            // otherwise it is the nested value.
            if (bossMap.RewardGain.ContainsKey(towerId) && bossMap.RewardGain[towerId].ContainsKey(cardId))
            {
                gainedNum = GameDataMng.UserInfo.UserBossMap.RewardGain[towerId][cardId];
            }
            int dropNum = kvp.Value;

            ComUICtrl.CreatText(gameObject, new Vector3(fNextPosx, posY - 10, -1), "num", String.Concat(cardsInfo.Name, GameConfig.Language==LanguageType.EN?"\n":"", MLString.HU_FU), Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100, -1.5f, true);
            // The label reads gained over drop count, for example 1/3.
            ComUICtrl.CreatText(gameObject, new Vector3(fNextPosx + 7, posY - 7, -2), "num", String.Format("{0}/{1}",gainedNum,dropNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
            fNextPosx += 30;
        }
    }
}
