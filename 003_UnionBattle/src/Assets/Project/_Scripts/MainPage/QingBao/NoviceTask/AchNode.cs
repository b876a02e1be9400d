/*
 * Shows one novice-task reward as a card inside a list item. SetData only stores the NoviceReward.
 * Start2 later reads it to look up the card's static attributes, then builds the frame,
 * background, portrait, name, three stat rows and a row of grade stars. SetData must therefore run
 * before Start2, because Start2 reads the stored reward without checking it.
 */
using Assets.Project._Scripts.MainPage.QingBao.NoviceTask;
using UnityEngine;

namespace Assets.Project._Scripts.MainPage.QingBao.NoviceTask
{
    public class AchNode : UIListItemContainer
    {
        /// <summary>
        /// Assigned by SetData and read only in Start2. The card ID selects the static card entry,
        /// while the three stat values come from the reward itself.
        /// </summary>
        private NoviceReward _rewardInfo;

        public void SetData(NoviceReward info)
        {
            this._rewardInfo = info;
        }

        public override void Start2()
        {
            base.Start2();

            // The lookup by CardID gives name, images and Grade. Grade drives both the frame
            // texture name and the star count below.
            CardOrgAttr cardAttr = GameDataMng.GameInfo.CardAllInfo[this._rewardInfo.CardID];
            Goblin mFrame = Goblin.Create(base.transform, "Card", new Vector3(0, 0, -1), gbd_comm.CommonCard_B);
            mFrame.transform.localScale = new Vector3(0.7472f, 0.7472f, 1);
            // Cells 1 and 0 are set to Color.clear, so only cell 2 shows, and it gets the
            // grade-specific texture on the next line.
            mFrame.SetCellColor(Color.clear, 1);
            mFrame.SetCellColor(Color.clear, 0);
            // The texture name is built from the grade, for example Grade 3 gives "card_kuang_3".
            mFrame.SetCellTexture("card_kuang_" + cardAttr.Grade, 2, 0);

            Goblin cardBg = Goblin.CreateSimple(
                mFrame.transform, new Vector3(0, 0, 3), "CardBG/" + cardAttr.ImageBg); //卡背景
            cardBg.transform.localScale = new Vector3(1.359518f, 1.359518f, 1);
            // The portrait is a child of the background, so it inherits the background's 1.359518
            // scale on top of the frame's 0.7472.
            Goblin cardGoblin = Goblin.CreateSimple(cardBg.transform, new Vector3(0, 0, -1), "Cards/" + cardAttr.Image);
            // Only card 2026 is mirrored, by turning its portrait 180 degrees about the Y axis.
            if (cardAttr.ID == 2026)
            {
                cardGoblin.transform.Rotate(0, 180, 0);
            }

            Goblin textBg = Goblin.CreateSimple(
                mFrame.transform, new Vector3(23.63079f, 13.83786f, 1), "NoviceTask/txtBg"); //字背景
            ComUICtrl.CreatText(textBg.gameObject,
                                new Vector3(0, 14.29397f, -1f),
                                "Name",
                                cardAttr.Name,
                                Color.white,
                                FontSize.ENBIG,
                                SpriteText.Anchor_Pos.Middle_Right,
                                SpriteText.Alignment_Type.Left,
                                100f); //名称

            SpriteText attackSt = ComUICtrl.CreatText(textBg.gameObject,
                                                      new Vector3(-10.89295f, -2.880947f, -1f),
                                                      "Attack",
                                                      MLString.GONG_JI_LI + MLString.quanJiao_maoHao,
                                                      Color.white,
                                                      FontSize.SML,
                                                      SpriteText.Anchor_Pos.Left_Center,
                                                      SpriteText.Alignment_Type.Left,
                                                      100f); //攻击力
            // The value segment starts 3 units right of the label's boundary.x, so it follows the
            // label's measured width in any language. The value shown is the reward's Attack, not
            // a value from cardAttr.
            SelectNode.GetDataSegment(attackSt.gameObject, this._rewardInfo.Attack, attackSt.boundary.x + 3f);

            SpriteText defenseSt = ComUICtrl.CreatText(textBg.gameObject,
                                                       new Vector3(-10.89295f, -10.132807f, -1f),
                                                       "Defence",
                                                       MLString.FANG_YU_LI + MLString.quanJiao_maoHao,
                                                       Color.white,
                                                       FontSize.SML,
                                                       SpriteText.Anchor_Pos.Left_Center,
                                                       SpriteText.Alignment_Type.Left,
                                                       100f); //防御力
            SelectNode.GetDataSegment(defenseSt.gameObject, this._rewardInfo.Defense, defenseSt.boundary.x + 3f);

            SpriteText HPsT = ComUICtrl.CreatText(textBg.gameObject,
                                                  new Vector3(-10.89295f, -17.384666f, -1f),
                                                  "HP",
                                                  MLString.SHENG_MING_ZHI + MLString.quanJiao_maoHao,
                                                  Color.white,
                                                  FontSize.SML,
                                                  SpriteText.Anchor_Pos.Left_Center,
                                                  SpriteText.Alignment_Type.Left,
                                                  100f); //血量
            SelectNode.GetDataSegment(HPsT.gameObject, this._rewardInfo.HP, HPsT.boundary.x + 3f);

            //星星
            float position_X = -7.481468f;
            // Draws one star per grade level, stepping right by 5.35059 from -7.481468. Grade 3
            // gives stars at about -7.48, -2.13 and 3.22, and a grade of 0 or less gives none.
            for (int i = 0; i < cardAttr.Grade; i++)
            {
                Goblin mstar = Goblin.CreateSimple(
                    textBg.transform, new Vector3(position_X, 4.657558f, -30), "CardGroupItem/Star");
                position_X += 5.35059f;
            }
        }
    }
}
