/*
 * Draws one tower entry in a scroll list: a banner, a caption plate that carries a lock icon while
 * the tower is locked, and a row of card rewards showing how many of each the player has
 * collected. Everything is built once in Start2 from LeiTaiInfo and the player's
 * GameDataMng.UserInfo.UserBossMap. LeiTaiInfo must therefore be assigned before Start2 runs,
 * because it is dereferenced at once.
 */
using UnityEngine;

class LeiTaiItem : UIListItemContainer
{
    private LeiTaiTowerInfo leiTaiInfo;
    public LeiTaiTowerInfo LeiTaiInfo
    {
        get { return leiTaiInfo; }

        set { leiTaiInfo = value; }
    }

    public override void Start2()
    {
        base.Start2();
        BossStageInfo info = GameDataMng.UserInfo.UserBossMap;
        var cell = LeiTaiInfo.ID;
        var nameStr = LeiTaiInfo.Name;

        {
            var top = Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "TiaoZhan/PVP/banner_" + index);

            var fenshu = Goblin.CreateSimple(transform, gbd_comm.TextBackLeft, new Rect(0, 0, 240, 40), "TextBack");
            fenshu.transform.localPosition = new Vector3(-66.73846f, 13.10935f, -1);
            int curMaxFloor = 0;
            if (LeiTaiInfo.ID == info.BigID)
            {
                curMaxFloor = info.Floor;
            }

            // Caption x position on the plate. A locked tower adds 5.82 to make room for the lock
            // icon, which moves the caption from 1.61 to about 7.43.
            float forwardSlide = 1.61264f;
            // The tower counts as locked when the player's unlock progress is below this tower's
            // ID.
            if (info.Unlock < LeiTaiInfo.ID)
            {
                var szLock = Goblin.CreateSimple(fenshu.transform, new Vector3(3.831627f, 0.1249313f, -1f), "MainPageInfo/icon_Lock");
                szLock.transform.localScale = new Vector3(0.5505883f, 0.5505883f, 1);

                forwardSlide += 5.82f;
            }

            ComUICtrl.CreatText(fenshu.gameObject, new Vector3(forwardSlide, 0.4213867f, -1f), "TiaoZhan_TongTaJiangLi", MLString.PVP_GuoGuan_JiangLi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        }
        float awardPos;

        if (GameConfig.Language == LanguageType.EN)
        {
            awardPos = -41.83314f;
        }
        else
        {
            awardPos = -48.06372f;
        }
        float Height = -2.842823f;
        // Reward maps a card ID to the required count. IDs missing from CardAllInfo are skipped
        // and do not advance the x position.
        foreach (var item in leiTaiInfo.Reward)
        {
            CardOrgAttr cardInfo = null;

            if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out cardInfo))
            {
                GameObject wujiang = ComUICtrl.CreateWuJiang(gameObject, cardInfo, new Vector3(awardPos, Height), 0, FontSize.None, true, 0);
                ComUICtrl.CreatText(wujiang, new Vector3(0, -13), "Name", cardInfo.Name + MLString.HU_FU, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                int num = 0;

                // Both lookups are checked because this tower, or this card within it, may have no
                // collected entry yet. If either is missing the label shows 0, for example "0/5"
                // for a reward that needs 5.
                if (info.RewardGain.ContainsKey(cell) && info.RewardGain[cell].ContainsKey(item.Key))
                {
                    num = GameDataMng.UserInfo.UserBossMap.RewardGain[cell][item.Key];
                }

                ComUICtrl.CreatText(wujiang, new Vector3(7, -7, -2), "num", string.Format("{0}/{1}", num, item.Value), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);


                // Each shown reward moves 30 to the right. Outside English the first sits at
                // -48.06 and the second at -18.06.
                awardPos += 30f;
            }
        }
    }
}
