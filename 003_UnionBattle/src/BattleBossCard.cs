

/*
 * Builds a boss card's battle visuals from its card attributes. newCard spawns a sibling panel
 * that shares this card's BattleCardInfo. createCard builds the card sprite, the CardBattle
 * component, an optional name label and a hidden baizhen sprite, then enlarges them according to
 * Site.
 */
using UnityEngine;

public class BattleBossCard : BattleCard
{

    public BattleBossCard()
    {
 
    }

    protected override BattleCard newCard(Vector3 a)
    {
        // The copy is created under this card's parent at position a, and it reuses this card's
        // BattleCardInfo.
        BattleCard card = MyPanelBase.CreatePanel<BattleBossCard>(transform.parent, a);
        card.setCardInfo(BattleCardInfo);
        return card;
    }

    protected override void createCard(CardOrgAttr info)
    {

        OneCardInfo cinfo = GameInfoHelp.getOneCardInfo(info);

        //创建卡牌界面.
        mCard = Goblin.Create(transform, "card", new Vector3(0, -8.049309f, -1), gbd_comm.BattleCardItem);
        mCard.SetCellTexture("Cards/" + BattleCardInfo.Image, 0, 0);
        // Rotated by the negative of BattleField.RotationX; the name label below gets the same
        // tilt.
        mCard.transform.Rotate(-BattleField.RotationX,0,0);

        card = ComUICtrl.CreateComponent<CardBattle>(transform, Vector3.zero);
        card.Init(cinfo, isMyCard, battleIdx);

        // The name label exists only when OrgCardID is 10000 or more; otherwise name stays null,
        // and the per-site repositioning below skips it.
        bool isTiJiang = cinfo.OrgCardID >= 10000;

        SpriteText name = null;
        if (isTiJiang)
        {
            name = ComUICtrl.CreatText(this.gameObject, new Vector3(0, -21, -1), "name", BattleCardInfo.Name, Color.white, FontSize.BETWEEN
            , SpriteText.Anchor_Pos.Low_Center);
            name.transform.Rotate(-BattleField.RotationX,0,0);
        }

        baizhen = Goblin.CreateSimple(transform, new Vector3(2.691742f, -8.576628f, -10f), "BattlePage/baizhen");
        // baizhen is given a clear color, so it starts invisible.
        baizhen.SetCellColor(Color.clear);

        // Only Zuo_1, Zuo_2 and Zuo_3 resize, using scales 2, 1.7 and 1.5 for both mCard and card;
        // any other Site keeps the placement set above.
        if (BattleCardInfo.Site == (int)ZhiZiPos.Zuo_1)
        {
            mCard.transform.localScale = new Vector3(2f, 2f, 1f);
            mCard.transform.localPosition = new Vector3(-5f, -17f, -2f);
            card.transform.localScale = new Vector3(2f, 2f, 1f);
            if (name is object)
            {
                name.transform.localPosition = new Vector3(0, -21.8f, -2);
            }
        }
        else if (BattleCardInfo.Site == (int)ZhiZiPos.Zuo_2)
        {
            mCard.transform.localScale = new Vector3(1.7f, 1.7f, 1f);
            mCard.transform.localPosition = new Vector3(-5f, -17f, -2f);
            card.transform.localScale = new Vector3(1.7f, 1.7f, 1f);
            if (name is object)
            {
                name.transform.localPosition = new Vector3(0, -18.75628f, -2);
            }
        }
        else if (BattleCardInfo.Site == (int)ZhiZiPos.Zuo_3)
        {
            mCard.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
            mCard.transform.localPosition = new Vector3(-5f, -13.6f, -2f);
            card.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
            if (name is object)
            {
                name.transform.localPosition = new Vector3(0, -17f, -2);
            }
        }

    }
}
