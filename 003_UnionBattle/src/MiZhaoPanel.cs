/*
 * Builds a reward panel with a countdown, a description box and a scroll list, all read from the
 * user's MiZhaoConfig. The list holds the level rewards, then a header, then the recharge rewards.
 * Each row's claim button is disabled when its reward has already been received or not yet earned.
 * Claiming disables the button at once and sends a request, and a successful response opens a
 * chest panel with the reward. CheckClickNum gives callers the number of claimable rows from the
 * same config without building the panel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

class MiZhaoPanel : MyPanelBase
{
    private const float X = -27.56487f;
    /// <summary>
    /// Passed to the chest panel that opens after a successful claim.
    /// </summary>
    public Action ExtraAction;
    /// <summary>
    /// Countdown label supplied from outside. While it is null, no countdown text is written.
    /// </summary>
    public SpriteText MiZhaoTimer;
    private int _miZhaoTime;
    private UIScrollList _list;
    /// <summary>
    /// Text x used by the recharge rows. It is changed once for Thai and kept for all later rows.
    /// </summary>
    private float x = X;

    /// <summary>
    /// 剩余领取检测
    /// </summary>
    /// <returns></returns>
    public static int CheckClickNum()
    {
        // Returns -1 when there is no config, when the event time has passed, or when every reward
        // in both maps has been received. Otherwise it counts the unreceived rewards that can be
        // claimed now: level entries whose key is at most the user's level, and recharge entries
        // when IsChongZhi is nonzero. Example: unreceived level keys 10 and 20 at user level 15,
        // plus an unreceived recharge entry with IsChongZhi 0, give 1. At level 5 the same data
        // gives 0, not -1.
        MiZhaoConfig config = GameDataMng.UserInfo.MiZhaoConfig;
        int count = 0;
        if (config == null || config.Time < GameDataMng.UserInfo.CurrentTime)
        {
            return -1;
        }
        else
        {
            // Stays true only while no unreceived reward exists in either map.
            bool flag = true;

            foreach (var item in config.LevelRewardConfig)
            {
                if (item.Value.IsReceived == 0)
                {
                    if (GameDataMng.UserInfo.Level >= item.Key)
                    {
                        count++;
                    }
                    flag = false;
                }
            }
            foreach (var item in config.ChongZhiRewardConfig)
            {
                if (item.Value.IsReceived == 0)
                {
                    if (config.IsChongZhi != 0)
                    {
                        count++;
                    }
                    flag = false;
                }
            }
            if (flag)
            {
                return -1;
            }
            return count;
        }
    }
    /// <summary>
    /// Builds the rows in a fixed order: description, list, level rows, a text-only recharge
    /// header, then recharge rows. It reads MiZhaoConfig without a null check, so the config must
    /// be set before the panel starts.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreateDescr();
        PageBase pageParent = PageBase.getParentPage(this.gameObject);
        // The list height comes from the parent page's bottom edge converted to local units, so
        // this panel expects a parent PageBase.
        _list = pageParent.CreateScrollList(gameObject, 35.6582f, pageParent.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "List", 135f, true, 0.8f);
        CreateLevelRewardPart(GameDataMng.UserInfo.MiZhaoConfig.LevelRewardConfig);

        #region 充值
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(itemContainer.gameObject, Vector3.zero, "ChongZhi", MLString.COMMON_YELLOW + MLString.MiZhao_ChongZhi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Upper_Left, 115);

        _list.AddItem(itemContainer);

        #endregion
        CreateChongZhiRewardPart(GameDataMng.UserInfo.MiZhaoConfig.ChongZhiRewardConfig);
    }
    /// <summary>
    /// 等级奖励列表
    /// </summary>
    /// <param name="config"></param>
    private void CreateLevelRewardPart(Dictionary<int, MiZhaoInfo> config)
    {
        // Creates one row per level key. The key is both the required level and the id sent when
        // claiming.
        foreach (var item in config)
        {
            bagReward reward = item.Value.Reward;
            UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            Goblin goblin = Goblin.CreateSimple(itemContainer.transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreatText(goblin.gameObject, new Vector3(X, -5.714105f, -1), "name", string.Format(MLString.JiangLi_MiZhao_Tip, item.Key), Color.yellow, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);
            
            EquipOrgAttr equipOrg;
            // Only the first equipment key is used, and the block is skipped if the reward holds no
            // equipment.
            if (reward.Equip != null && reward.Equip.Count != 0 && GameDataMng.GameInfo.Equip.TryGetValue(reward.Equip.Keys.First(), out equipOrg))
            {
                EquipCommon common2 = ComUICtrl.CreateComponent<EquipCommon>(goblin.transform, new Vector3(-49.19905f, 0, -1));
                common2.transform.localScale = new Vector3(0.8020437f, 0.8020437f, 1);
                common2.Init(GameInfoHelp.GetOneEquipInfo(equipOrg), true);

                ComUICtrl.CreatText(goblin.gameObject, new Vector3(X, 12.30086f, -1), "name", equipOrg.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);
            }
            // The button is created without a callback. A callback is attached below only when the
            // reward can be claimed now.
            TexButton button = ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(42.02334f, -9.896427f, -2), null, MLString.LING_QU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle_Center, FontSize.None, 30, false, 1f, -1.5f);
            // Shared by both paths that end in the received state: already received on load, or
            // just clicked.
            Action btnDisable = () =>
            {
                button.Text = MLString.YI_LING_QU;
                button.controlIsEnabled = false;
            };
            if (item.Value.IsReceived != 0)
            {
                btnDisable();
            }
            else if (GameDataMng.UserInfo.Level >= item.Key)
            {
                // Copied to a local variable so each row's callback sends its own key.
                int tempKey = item.Key;
                button.ButtonCallBack = () =>
                {
                    // The button is disabled before the request is sent, whatever the response.
                    // The chest opens only on success.
                    btnDisable();
                    GetMiZhaoReward("level", tempKey, reward);
                };
            }
            else
            {
                // Below the required level, the button is disabled but keeps its claim text.
                button.controlIsEnabled = false;
            }

            _list.AddItem(itemContainer);
        }
    }

    /// <summary>
    /// Recharge rows follow the same pattern as level rows. The difference is that their text shows
    /// a combined reward line and the claim depends on IsChongZhi rather than on level.
    /// </summary>
    private void CreateChongZhiRewardPart(Dictionary<int, MiZhaoInfo> config)
    {
        foreach (var item in config)
        {
            bagReward reward = item.Value.Reward;
            UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin goblin = Goblin.CreateSimple(itemContainer.transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
            // Built as equipment name, "+", item name, "X", count: an equipment named A and three
            // of an item named B give "A+BX3". Either part is left out when its map is empty or
            // its id is unknown.
            string tip = string.Empty;
            EquipOrgAttr equipOrg;
            // A missing or empty equipment map skips this block, and the same holds for the item map below.
            if (reward.Equip != null && reward.Equip.Count != 0 && GameDataMng.GameInfo.Equip.TryGetValue(reward.Equip.Keys.First(), out equipOrg))
            {
                EquipCommon common2 = ComUICtrl.CreateComponent<EquipCommon>(goblin.transform, new Vector3(-49.19905f, 0, -1));
                common2.transform.localScale = new Vector3(0.8020437f, 0.8020437f, 1);
                common2.Init(GameInfoHelp.GetOneEquipInfo(equipOrg), true);
                if (!string.IsNullOrEmpty(tip))
                {
                    tip += "+";
                }
                tip += equipOrg.Name;
            }
            OneItemInfo info;
            if (reward.Item != null && reward.Item.Count != 0 && GameDataMng.GameInfo.Item.TryGetValue(reward.Item.Keys.First(), out info))
            {
                if (!string.IsNullOrEmpty(tip))
                {
                    tip += "+";
                }
                // Only the first item entry and its count are shown.
                tip += info.Name + "X" + reward.Item.Values.First();
            }

            if (GameConfig.Language == LanguageType.TH)
            {
                // Thai text starts at -29.2799 instead of the default -27.56487.
                x = -29.2799f;
            }
            ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, -5.714105f, -1), "name", MLString.JiangLi_MiZhao_Tip_ChongZhi, Color.yellow, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 60);
            ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, 12.30086f, -1), "Name", tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);

            TexButton button = ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(42.02334f, -9.896427f, -2), null, MLString.LING_QU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle_Center, FontSize.None, 30, false, 1f, -1.5f);
            Action btnDisable = () =>
            {
                button.Text = MLString.YI_LING_QU;
                button.controlIsEnabled = false;
            };
            if (item.Value.IsReceived != 0)
            {
                btnDisable();
            }
            else if (GameDataMng.UserInfo.MiZhaoConfig.IsChongZhi != 0)
            {
                int tempKey = item.Key;
                button.ButtonCallBack = () =>
                {
                    // Here the request is sent before the button is disabled, and both happen in
                    // the same click.
                    GetMiZhaoReward("chongzhi", tempKey, reward);
                    btnDisable();
                };
            }
            else
            {
                button.controlIsEnabled = false;
            }

            _list.AddItem(itemContainer);
        }
    }

    protected override void Update()
    {
        base.Update();
        // Recomputes the countdown every frame from the current config.
        UpdateMiZhaoTime(GameDataMng.UserInfo.MiZhaoConfig);
    }

    private void UpdateMiZhaoTime(MiZhaoConfig config)
    {
        if (MiZhaoTimer == null||config==null)
        {
            return;
        }
        int currentTime = GameDataMng.UserInfo.CurrentTime;
        // The remaining seconds are clamped at 0, so an expired event shows zero instead of a
        // negative time.
        MiZhaoTimer.Text = MLString.COMMON_RED + string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C(Mathf.Max(config.Time - currentTime, 0)));
    }

    private void CreateDescr()
    {
        // The description box sits at z -200, in front of the list.
        Goblin goblin = Goblin.Create(this.transform, "ZhaoMuUI/txtbg", new Vector3(0f, 50.44294f, -200f), gbd_ZhaoMu.Kuang);
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(59.85144f, -12.20073f, -1f), "TiShi", MLString.HanXianDi_ShouYu, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Upper_Left, 120);
        // English uses a smaller font for the tip text.
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(-59.57537f, 11.13556f, -1f), "TiShi", MLString.MiZhao_TiShi, Color.white, GameConfig.Language == LanguageType.EN ? FontSize.PETTY : FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Upper_Left, 120);
    }

    private void GetMiZhaoReward(string type, int key, bagReward reward)
    {
        // The type is "level" or "chongzhi", as passed by the row buttons. Only a "Succeed" result
        // opens the chest panel, which shows the reward captured when the row was built.
        WebRequestHelper.AwardMizhao(key, type, msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                BaoXiang baoxiang = CreatePanel<BaoXiang>(this.transform, new Vector3(0f, 0f, -220f));
                baoxiang.SetData(reward, ExtraAction);
            }
        });
    }
}
