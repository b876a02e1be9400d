/*
 * Static helpers shared by the union battle panels. CreateMap and CreateVsInfo build the
 * stronghold map and the head-to-head header. Each request method asks the server for data, and
 * its callback maps the JSON into a message type and switches UnionPage to the matching panel.
 * CheckRoundEnd shows a one-time notice when the round countdown reaches zero. That notice is
 * latched in a static flag shared by every caller until ResetCheckRoundEnd clears it.
 */
using UnityEngine;

namespace UnionBattle
{
    public class Common : UnionPageBase
    {
        /// <summary>
        /// Set once the round-end dialog has been shown, so per-frame calls to CheckRoundEnd do not
        /// open it again.
        /// </summary>
        private static bool roundEndChecked = false;

        public static void CreateMap(GameObject parent, bool bShowSword = false)
        {
            MapInfo mapInfo = Config.Inst.MapInfo;
            GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(0, 0, -1), "zhanluetu");

            // Shows every owned stronghold plus the next one, capped at the map size. With 7
            // strongholds and 3 owned, indices 0 to 3 are drawn.
            int unlockStrongholdNum = Mathf.Min(mapInfo.StrongholdNum, GameDataMng.UserInfo.Union.StrongholdNum + 1);

            Goblin gbCity = null;
            Goblin lastGbCity = null;

            for (int i = 0; i < unlockStrongholdNum; i++)
            {
                StrongholdInfo sh = mapInfo.Strongholds[i];
                gbCity = Goblin.CreateSimple(obj.transform, sh.Position, "Union/Battle/" + sh.StrongholdName);
                gbCity.name = "city " + i;
                // The last drawn stronghold is grayed unless all are owned. With 3 owned, index 3
                // is gray and 0 to 2 get the Union/Battle/qi image. With all 7 owned, none is
                // gray.
                if (i == unlockStrongholdNum - 1 && GameDataMng.UserInfo.Union.StrongholdNum != mapInfo.StrongholdNum)
                {
                    gbCity.SetGray();
                    if (bShowSword)
                    {
                        SpriteSheet ss = ComUICtrl.CreateSpriteSheet(gbCity.gameObject, new Vector3(0, 0, -1), "TextureAnimations/Btn_Animation/act", 6);
                        ss.speed = 4;
                    }
                }
                else
                {
                    Goblin.CreateSimple(gbCity.transform, new Vector3(3.383732f, -0.8761444f, -1), "Union/Battle/qi");
                }
                // Stronghold 0 in Config has no road name, so no road is drawn for it.
                if (!string.IsNullOrEmpty(sh.RoadName))
                {
                    Goblin.CreateSimple(obj.transform, sh.RoadPosition, "Union/Battle/" + sh.RoadName);
                }
                lastGbCity = gbCity;
            }
        }

        /// <summary>
        /// Puts my union on the left in one colour and the enemy on the right in another, with
        /// their victory points in a CompareBar between them. The tip text and the bar are handed
        /// back through the out parameters so the caller can update them later.
        /// </summary>
        public static void CreateVsInfo(GameObject parent, string myUnionName, int myVictoryPoint, string enemyUnionName, int enemyVictoryPoint, string tip, out DJText djText, out CompareBar compareBar)
        {
            Goblin gbBg = Goblin.CreateSimple(parent.transform, new Vector3(0, 85.91451358760206f - 8, -200), "Union/Battle/vs_bg");
            ComUICtrl.CreateTextDJ(gbBg.gameObject, new Vector3(-36.15973f, 5.363037f, -1), "my union", "[#F66525]" + myUnionName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

            Goblin.CreateSimple(gbBg.gameObject.transform, new Vector3(0, 4.966461f, -1), "Union/Battle/txt_vs");

            ComUICtrl.CreateTextDJ(gbBg.gameObject, new Vector3(36.15973f, 5.363037f, -1), "enemy union", "[#5FCEFC]" + enemyUnionName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            compareBar = CreateCompareBar(gbBg.transform, new Vector3(0, -10.62273f, -1), myVictoryPoint, enemyVictoryPoint);

            Goblin.CreateSimple(gbBg.transform, new Vector3(0, -22.04086f, -1), "Union/Battle/top");
            djText = ComUICtrl.CreateTextDJ(gbBg.gameObject, new Vector3(0, -22.04086f, -2), "tip", tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }

        private static CompareBar CreateCompareBar(Transform parent, Vector3 pos, int leftValue, int rightValue)
        {
            // The bar is added to a fresh object and given its values right away, but they are
            // drawn only when its Start runs.
            GameObject obj = new GameObject("CompareBar");
            obj.transform.parent = parent;
            obj.transform.localPosition = pos;
            obj.transform.localRotation = Quaternion.identity;
            CompareBar cb = obj.AddComponent<CompareBar>();
            cb.Init(leftValue, rightValue);
            return cb;
        }

        public static void ViewReward()
        {
            WebRequestHelper.WarReward(viewRewardCallback);
        }

        private static void viewRewardCallback(LitJson.JsonData data)
        {
            // The JSON is written back to text and mapped onto the message type before the panel
            // switch.
            Rewards rewardsMsg = JsonMapper.ToObject<Rewards>(data.ToJson());
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleReward, rewardsMsg);
        }

        public static void RefleshBattleInfo()
        {
            WebRequestHelper.MainUnionWar(refleshCallback);
        }

        private static void refleshCallback(LitJson.JsonData data)
        {
            UnionBattleInfo info = JsonMapper.ToObject<UnionBattleInfo>(data.ToJson());
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle, info);
        }

        public static void ViewHistory()
        {
            WebRequestHelper.WarHistory(viewHistoryCallback);
        }

        private static void viewHistoryCallback(LitJson.JsonData data)
        {
            ResultInfo info = JsonMapper.ToObject<ResultInfo>(data.ToJson());
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleResult, info);
        }

        public static void Fight()
        {
            WebRequestHelper.EnemyMember(fightCallback);
        }

        private static void fightCallback(LitJson.JsonData data)
        {
            OpponentList opponentList = JsonMapper.ToObject<OpponentList>(data.ToJson());
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleOpponent, opponentList);
        }

        public static void ResetCheckRoundEnd()
        {
            roundEndChecked = false;
        }

        public static void CheckRoundEnd()
        {
            if (roundEndChecked)
                return;
            if (GameDataMng.UserInfo.Union.Countdown == 0)
            {
                roundEndChecked = true;
                string tipText = MLString.UnionBattle_End;
                // Before the last round, the notice names the round that just ended; otherwise the
                // final end text is used. Closing the dialog returns to the Battle panel.
                if (GameDataMng.UserInfo.Union.Round < GameDataMng.UserInfo.Union.MaxRound)
                {
                    tipText = string.Format(MLString.UnionBattle_RoundEnd, GameDataMng.UserInfo.Union.Round);
                }
                ComUICtrl.CreateDialogTip(UnionPage.Inst.gameObject, tipText, null, () =>
                {
                    UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
                });
            }
        }
    }
}
