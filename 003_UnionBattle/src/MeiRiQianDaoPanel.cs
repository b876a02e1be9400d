/*
 * Builds a panel with one reward cell for each entry in the user's login-data config, stamps the
 * cells whose Day is at or below the config's Day, and picks the current reward cell and bag from
 * that Day and the user's LoginAward value. Seven or fewer entries get a hand-placed three-column
 * layout with an enlarged last cell and a plain button; more entries get a five-column grid and a
 * compact reward strip with a spinning claim button. Pressing the button sends the config's Stage
 * and Day to the server. A "Succeed" reply plays the claim animation, opens the reward panel, runs
 * the action passed to SetData and grays the controls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Anchor_Pos = SpriteText.Anchor_Pos;
using Alignment_Type = SpriteText.Alignment_Type;

class MeiRiQianDaoPanel : MyPanelBase
{
    ImageButton _btn;

    bagReward _curRewardBag;
    Goblin _curRewardBG;
    Action _backAction;

    CardOrgAttr _cardInfo;
    Goblin _btnBg;
    DJText _rewardContent;
   
    /// <summary>
    /// Picked by Day % 2 in the five-column grid, so neighbouring days alternate: odd days use
    /// index 1 and even days use index 0.
    /// </summary>
    Color[] _colors = new Color[] { new Color(0.5137255f, 0.5137255f, 0.5137255f), new Color(0.57254905f, 0.42745098f, 0.4f) };

    /// <summary>
    /// Returns -1 when the config or its LoginData is missing or empty, 1 when LoginAward is None,
    /// and 0 otherwise. It reads only the static user data, so it can be called without a panel
    /// instance.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.MeiRiQianDaoConfig == null || GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData == null
            || GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData.Count == 0)
        {
            return -1;
        }
        if (GameDataMng.UserInfo.LoginAward == LoginAwardType.None)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// The stored action runs only after a "Succeed" reply in Request; null means nothing runs.
    /// </summary>
    public void SetData(Action action = null)
    {
        _backAction = action;
    }

	public override void Start ()
	{
		base.Start();

        // CreateRewards assigns _btn, so it has to run before the guide check below hands _btn to
        // the guide.
        CreateRewards(GameDataMng.UserInfo.MeiRiQianDaoConfig);

        // The click guide starts only while guiding and while today's reward is unclaimed; in
        // every other case the global guiding flag is switched off.
        if (GuidePage.isGuiding && GameDataMng.UserInfo.LoginAward == LoginAwardType.None)
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.ClickSign, _btn, null);
        }
        else
        {
            GuidePage.isGuiding = false;
        }
	}

    /// <summary>
    /// Button for the layout with seven or fewer entries. It reads _curRewardBG, so it is called
    /// only after the CreateRewards loop has picked the current cell.
    /// </summary>
    void CreateBottom(Vector3 pos)
    {
        _btn = ComUICtrl.CreateTexButton(gameObject, pos, null, MLString.QIAN_DAO, "CommonBtnUI/button_H",
            Anchor_Pos.Middle_Center, Alignment_Type.Middle_Center).Btn;

        if (GameDataMng.UserInfo.LoginAward == LoginAwardType.None)
        {
            _btn.ButtonCallBack = Request;
        }
        else
        {
            // An already-claimed reward gets the stamp on its cell and a gray button with no
            // callback.
            Goblin.CreateSimple(_curRewardBG.transform, new Vector3(0, 0, -4), "HuoDong/shoudao");
            _btn.SetGray();
            _btn.ButtonCallBack = null;
        }
    }

    /// <summary>
    /// Compact strip for the larger layout: the current bag's icon, a claim button over a
    /// background sprite, and text that lists today's reward.
    /// </summary>
    void CreateBottom25(Vector3 pos)
    {
        Goblin root = Goblin.Create(transform, "tishi", pos, gbd_comm.JiangliKuang);

        int temp = 0;
        // The item count is not needed here, so a throwaway variable takes it; the returned icon
        // is then moved and scaled within the strip.
        var reward = ConfirmReward(root.gameObject, _curRewardBag, false, Vector3.zero, false, ref temp);
        reward.transform.localPosition = new Vector3(-44.33815f, 0f, -5);
        reward.transform.localScale = new Vector3(0.9458579f, 0.9458579f, 1);

        Goblin.CreateSimple(reward.transform, new Vector3(0, 0, 1), "HuoDong/xiaofange_1");

        _btn = ComUICtrl.CreateImageButton(root.gameObject, new Vector3(46.5592f, 0, -5), "JiangLi/ling",
            null, string.Empty, Anchor_Pos.Middle_Center, Alignment_Type.Middle_Center, 100);
        _btn.transform.localScale = new Vector3(0.6829591f, 0.6829591f, 1);
        _btn.controlIsEnabled = GameDataMng.UserInfo.LoginAward == LoginAwardType.None;

        _btnBg = Goblin.CreateSimple(_btn.transform, new Vector3(1.712166f, 0, 1), "JiangLi/ling_bg");

        string rewardString = MLString.JinRi_DengLu_JiangLi + "\n" + bagRewardExt.GetStr(_curRewardBag);
        _rewardContent = ComUICtrl.CreateTextDJ(root.gameObject, new Vector3(-31.24784f, 0.8445435f, -1), "RewardContent",
            rewardString, Color.white, FontSize.SML, Anchor_Pos.Middle_Left, Alignment_Type.Middle_Left);

        if (_btn.controlIsEnabled)
        {
            // Linear spin of -360 degrees every 10 seconds, looping without end. Request stops it
            // later by destroying this iTween component.
            iTween.RotateAdd(_btnBg.gameObject, iTween.Hash("z", -360, "time", 10
                , "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop
                ));

        }
        else
        {
            _btnBg.SetGray();
            // The already-claimed note is appended with the same colour markup that Request adds
            // after a successful claim.
            _rewardContent.Text += "[#ff0000](" + MLString.YI_LING_QU + ")";
        }
        // The callback is set in both states, and it switches controlIsEnabled off right after
        // sending, which is the same flag the already-claimed state starts with.
        _btn.ButtonCallBack = () =>
        {
            Request();
            _btn.controlIsEnabled = false;
        };
    }

    /// <summary>
    /// Input is blocked briefly before the request goes out. Any reply whose "result" is not
    /// "Succeed" leaves the panel unchanged.
    /// </summary>
    void Request()
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn();

        MeiRiQianDaoConfig config = GameDataMng.UserInfo.MeiRiQianDaoConfig;
        WebRequestHelper.AwardQiandao(config.Stage, config.Day, (msg) =>
        {
            if (msg["result"].Equals("Succeed"))
            {
                AniEffect();
                if (_backAction != null)
                {
                    _backAction();
                }

                if (_btn != null)
                {
                    _btn.SetGray();
                    _btn.ButtonCallBack = null;

                    // _btnBg and _rewardContent exist only in the strip built by CreateBottom25,
                    // so for seven or fewer entries only the button is grayed.
                    if (_btnBg != null)
                    {
                        var tween = _btnBg.GetComponent<iTween>();
                        if (tween != null)
                        {
                            Destroy(tween);
                        }
                        _btnBg.SetGray();
                        _rewardContent.Text += "[#ff0000](" + MLString.YI_LING_QU + ")";
                    }
                }
            }
        });
    }

    /// <summary>
    /// Lays out every LoginData entry. Day decides each cell's grid position, whether it is
    /// stamped, and whether it becomes the current reward.
    /// </summary>
    void CreateRewards(MeiRiQianDaoConfig config)
    {
        GameObject rewardObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -15.23398f, -1), "RewardObj");
        Goblin itemBG;
        // Carried across iterations: it becomes true when a day is stamped and false on the
        // current day, then keeps its last value for later entries. With entries in ascending Day
        // order, config.Day 3 and a current day of 4 give gray icons on days 1 to 3 only.
        bool hasRecived = false;

        if (config.LoginData.Count <= 7)
        {
            float x = -46.61032f;
            float y = 29.0f;
            float rx = 25;
            float ry = 30;

            GameObject main = ComUICtrl.CreateObj(rewardObj, new Vector3(-2.346546f, 0.4791641f), "MainObj");
            ComUICtrl.CreateWallBg(main, new Vector3(3.803078f, 13.48364f), false, 330);

            Goblin image = Goblin.CreateSimple(rewardObj.transform, new Vector3(-47.7315f,64.4922f, -1), "Cards/xiahoudun");
            image.transform.localScale = new Vector3(0.65f, 0.65f, 1);
            for (int i = 0; i < 4; i++)
            {
                Goblin.CreateSimple(image.transform, new Vector3(-8.75158f + 5.8533f * i, -21.3f, -10), "comm/Star2");
            }

            // tip
            ComUICtrl.CreatText(rewardObj.gameObject, new Vector3(13.0871f, 64.8543f, -1), "tip", 
                MLString.COMMON_YELLOW + MLString.JiangLi_QianDao_Tip_7, Color.white,
                FontSize.SML, Anchor_Pos.Middle_Center, Alignment_Type.Middle_Left, 100, 0f, true);

            foreach (var data in config.LoginData)
            {
                Goblin item;
                Vector3 rewardPos = new Vector3(0f, -14.48982f, 0);

                // The entry whose Key equals Count - 1 gets a fixed position, double scale and a
                // smaller day label. Every other entry is placed by its Day.
                if (data.Key == config.LoginData.Count - 1)
                {
                    rewardPos = new Vector3(-27.18144f, -4.453615f, 0);
   
                    item = Goblin.CreateSimple(main.transform, new Vector3(40.1852f, 18.62164f, -1), "HuoDong/xiaofange_1");
                    item.transform.localScale = new Vector3(2, 2, 1);

                    itemBG = Goblin.CreateSimple(item.transform, new Vector3(0f, -13f, -1), "JiangLi/txtbg");
                    itemBG.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                }
                else
                {
                    // Column is (Day - 1) % 3 and row is (Day - 1) / 3. Day 5 gives column 1 and
                    // row 1, so x = -46.61 + 25 = -21.61 and y = 29 - 30 = -1.
                    item = Goblin.CreateSimple(main.transform, new Vector3(x + ((data.Value.Day - 1) % 3) * rx, y - (data.Value.Day - 1) / 3 * ry, -1), "HuoDong/xiaofange_1");
                   
                    itemBG = Goblin.CreateSimple(item.gameObject.transform, new Vector3(0f, -13f, -1), "JiangLi/txtbg");
                    itemBG.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                }
                ComUICtrl.CreatText(itemBG.gameObject, Vector3.back, "day", 
                    string.Format(MLString.DI_JI_TIAN, data.Value.Day), Color.white,
                    FontSize.None, Anchor_Pos.Middle_Center, Alignment_Type.Middle_Left, 100, 0f, true);

                if (data.Value.Day <= config.Day)
                {
                    Goblin.CreateSimple(item.transform, new Vector3(0f, 0f, -1.1f), "HuoDong/shoudao");
                    hasRecived = true;
                }
                // The current day is config.Day + 1 - (int)LoginAward. With Day 3, a value that
                // casts to 0 picks day 4, and a value that casts to 1 picks day 3. In the second
                // case the stamped day is reset to ungrayed here.
                if (data.Value.Day == config.Day + 1 - (int)GameDataMng.UserInfo.LoginAward)
                {
                    _curRewardBG = item;
                    _curRewardBag = data.Value.RewardID;
                    hasRecived = false;
                }

                int number = 0;
                var reward = ConfirmReward(item.gameObject, data.Value.RewardID, 
                    false, rewardPos, hasRecived, ref number);
                reward.transform.localScale = Vector3.one;

                if (number != 0)
                {
                    // The offset is in item-local space and equal for every cell: x = -41.5271 +
                    // 50 = 8.4729 and y = 21.6 - 30 = -8.4. The label reads "x" followed by the
                    // count.
                    ComUICtrl.CreateNumSprite(item.gameObject, new Vector3(-41.5271f + (rx * 2), 21.6f - ry, -4), 
                        "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + number);
                }
            }
            CreateBottom(new Vector3(0, -54.9572f, -50));

        }
        else
        {
            foreach (var data in config.LoginData)
            {
                Vector3 itemPos;
                // Five columns spaced 26.0795 apart and rows spaced 24.46674 apart. Day 7 gives
                // column 1 and row 1, so x is about -26.08 and y is about 36.06.
                itemPos = new Vector3(-52.15905f + ((data.Value.Day - 1) % 5) * 26.0795f, 60.52816f - (data.Value.Day - 1) / 5 * 24.46674f, -1);

                var newItem = Goblin.Create(rewardObj.transform, "BgKuang", itemPos, gbd_comm.QianDaoItem);
                newItem.SetCellColor(_colors[data.Value.Day % 2]);

                itemBG = Goblin.CreateSimple(newItem.transform, new Vector3(0f, 0f, -1), "HuoDong/xiaofange_1");
                if (data.Value.Day <= config.Day)
                {
                    Goblin.CreateSimple(itemBG.transform, new Vector3(0f, 0f, -1.1f), "HuoDong/shoudao");
                    hasRecived = true;
                }
                // Same current-day rule as the smaller layout, here applied to the inner icon
                // sprite instead of the cell.
                if (data.Value.Day == config.Day + 1 - (int)GameDataMng.UserInfo.LoginAward)
                {
                    _curRewardBG = itemBG;
                    _curRewardBag = data.Value.RewardID;
                    hasRecived = false;
                }

                int number = 0;
                ConfirmReward(itemBG.gameObject, data.Value.RewardID, false, new Vector3(0f, -14.48982f, 0), hasRecived, ref number);
                if (number != 0)
                {
                    ComUICtrl.CreateNumSprite(itemBG.gameObject, new Vector3(10.6319f, -7.411337f, -4), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + number);
                }
            }
            CreateBottom25(new Vector3(0, -55.02354f, -50));
        }
    }

    /// <summary>
    /// Draws only the first reward kind present, in this order: Card, CShred, Gold, YuanBao, Item,
    /// Equip, EquipScrap. number receives the entry count for dictionaries and the amount for
    /// currencies. Item, Equip and EquipScrap are checked only for null, so an empty dictionary is
    /// still chosen and leaves number at 0.
    /// </summary>
    GameObject ConfirmReward(GameObject parent, bagReward rewardID, bool needText, Vector3 textPos, bool setGray, ref int number)
    {
        if (rewardID.Card != null && rewardID.Card.Count != 0)
        {
            number = rewardID.Card.Count;
            return SetKaPaiRewardImage(parent, rewardID.Card, needText, textPos, setGray);
        }
        else if (rewardID.CShred != null && rewardID.CShred.Count != 0)
        {
            number = rewardID.CShred.Count;
            return SetHunPoRewardImage(parent, rewardID.CShred, needText, textPos, setGray);
        }
        else if (rewardID.Gold > 0)
        {
            number = rewardID.Gold;
            return SetYinLiangRewardImage(@parent, needText, textPos, setGray);
        }
        else if (rewardID.YuanBao > 0)
        {
            number = rewardID.YuanBao;
            return SetYuanBaoRewardImage(@parent, needText, textPos, setGray);
        }
        else if (rewardID.Item != null)
        {
            number = rewardID.Item.Count;
            return SetDaoJuRewardImage(parent, rewardID.Item, needText, textPos, setGray);
        }
        else if (rewardID.Equip != null)
        {
            number = rewardID.Equip.Count;
            return SetEquipRewardImage(parent, rewardID.Equip, needText, textPos, setGray);
        }
        else if (rewardID.EquipScrap != null)
        {
            number = rewardID.EquipScrap.Count;
            return SetEquipScrapRewardImage(parent, rewardID.EquipScrap, needText, textPos, setGray);
        }
        else
        {
            // When no kind matches, the error is logged and null is returned, with number
            // unchanged.
            MyDebug.LogError("Wrong Reward!");
            return null;
        }
    }

    /// <summary>
    /// Currency icons show no amount; with needText the label names only the currency.
    /// </summary>
    GameObject SetYinLiangRewardImage(GameObject parent, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "YinLiangObj");

        Goblin image = Goblin.CreateSimple(otherObj.transform, new Vector3(0, 0.8351593f, -1), "DaoJu/YinLiang");
        image.transform.localScale = new Vector3(0.6798872f, 0.6798872f, 1);
        if (setGray) image.SetGray();
        if (needText) ComUICtrl.CreatText(otherObj, textPos, "Gold", MLString.PHOTO_REWARD_GOLD);

        return otherObj;
    }

    GameObject SetYuanBaoRewardImage(GameObject parent, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "YuanBaoObj");

        Goblin image = Goblin.CreateSimple(otherObj.transform, new Vector3(0, 0.8351593f, -1), "CommonBg/YuanBaoChongZhi_1");
        image.transform.localScale = new Vector3(0.6798872f, 0.6798872f, 1);
        if (setGray) image.SetGray();
        if (needText) ComUICtrl.CreatText(otherObj, textPos, "YuanBao", MLString.PHOTO_REWARD_YUANBAO);

        return otherObj;
    }

    /// <summary>
    /// One icon per dictionary key, all at the same local position, so several keys overlap. The
    /// dictionary values are not read here.
    /// </summary>
    GameObject SetDaoJuRewardImage(GameObject parent, Dictionary<int, int> item, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "DaoJuObj");
        foreach (var id in item)
        {
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[id.Key];

            Goblin image = Goblin.CreateSimple(otherObj.transform, Vector3.back, "DaoJu/" + itemInfo.Image);
            image.transform.localScale = new Vector3(0.6491873f, 0.6491873f, 1);

            if (setGray) image.SetGray();
            if (needText) ComUICtrl.CreatText(otherObj, textPos, "Item", itemInfo.Name);
        }
        return otherObj;
    }

    GameObject SetKaPaiRewardImage(GameObject parent, Dictionary<int, int> card, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "KaPaiObj");

        foreach (var id in card)
        {
            // Goes into the _cardInfo field, so after the loop that field holds the last card
            // shown.
            _cardInfo = GameDataMng.GameInfo.CardAllInfo[id.Key];
            CardCommon image = ComUICtrl.CreateComponent<CardCommon>(otherObj.transform, Vector3.zero);
            image.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            image.Init(GameInfoHelp.getOneCardInfo(_cardInfo), true, false);
            if (setGray) image.SetGray();

            if (needText) ComUICtrl.CreatText(otherObj, textPos, "KaPai", _cardInfo.Name);
        }
        return otherObj;
    }

    /// <summary>
    /// Drawn as a full card, like a card reward; only the optional label tells it apart, by
    /// appending HU_FU to the card name.
    /// </summary>
    GameObject SetHunPoRewardImage(GameObject parent, Dictionary<int, int> shred, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "HuFuObj");
        foreach (var id in shred)
        {
            CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[id.Key];

            CardCommon image = ComUICtrl.CreateComponent<CardCommon>(otherObj.transform, Vector3.zero);
            image.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            image.Init(GameInfoHelp.getOneCardInfo(cardInfo), true, false);
            if (setGray) image.SetGray();

            if (needText) ComUICtrl.CreatText(otherObj, textPos, "WuJiang", cardInfo.Name + " " + MLString.HU_FU);
        }
        return otherObj;
    }

    /// <summary>
    /// Equipment and equipment scraps share this drawing code; the scrap version differs only by
    /// appending SUI_PIAN to its label.
    /// </summary>
    GameObject SetEquipRewardImage(GameObject parent, Dictionary<int, int> equip, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EquipObj");
        foreach (var id in equip)
        {
            EquipOrgAttr equipInfo = GameDataMng.GameInfo.Equip[id.Key];

            EquipCommon image = ComUICtrl.CreateComponent<EquipCommon>(otherObj.transform, Vector3.zero);
            image.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            image.Init(GameInfoHelp.GetOneEquipInfo(equipInfo), true, false);
            if (setGray) image.SetGray();

            if (needText) ComUICtrl.CreatText(otherObj, textPos, "ZhaungBei", equipInfo.Name);
        }
        return otherObj;
    }

    GameObject SetEquipScrapRewardImage(GameObject parent, Dictionary<int, int> equipScrap, bool needText, Vector3 textPos, bool setGray)
    {
        GameObject otherObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EquipScrapObj");
        foreach (var id in equipScrap)
        {
            EquipOrgAttr equipInfo = GameDataMng.GameInfo.Equip[id.Key];

            EquipCommon image = ComUICtrl.CreateComponent<EquipCommon>(otherObj.transform, Vector3.zero);
            image.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            image.Init(GameInfoHelp.GetOneEquipInfo(equipInfo), true, false);
            if (setGray) image.SetGray();

            if (needText) ComUICtrl.CreatText(otherObj, textPos, "ZhaungBeiSuiPian", equipInfo.Name + " " + MLString.SUI_PIAN);
        }
        return otherObj;
    }

    /// <summary>
    /// The stamp animates from five times scale and z -700 to its resting place over 2 seconds
    /// while the reward panel opens; then the current cell is grayed. _curRewardBG must already be
    /// set by CreateRewards.
    /// </summary>
    public void AniEffect()
    {
        Goblin change = Goblin.CreateSimple(_curRewardBG.transform, new Vector3(0, 0, -4), "HuoDong/shoudao");
        iTween.ScaleFrom(change.gameObject, iTween.Hash("x", 5, "y", 5, "time", 2f));
        iTween.MoveFrom(change.gameObject, iTween.Hash("z", -700, "time", 2f));

        RewardAction();

        _curRewardBG.SetGray();
    }

    /// <summary>
    /// Opens the reward-box panel in front of this one. Its close callback advances the guide from
    /// ClickSign to ClickSignRewardBlank when that step is active, then checks the SignDesc guide,
    /// which finishes by asking the parent page to guide to the free-general panel.
    /// </summary>
    void RewardAction()
    {
        BaoXiang bao = CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -37));
        bao.SetData(_curRewardBag, () =>
        {
            if (GuidePage.CurGuideType == (int)GuidePage.GuideType.ClickSign)
            {
                GuidePage.NextGuideType(GuidePage.GuideType.ClickSignRewardBlank);
            }
            GuidePage.CheckGuide(null, GuidePage.GuideType.SignDesc, null, () =>
            {
                (PageBase.getParentPage(gameObject) as LingJiangPage).GuideToFreeGeneralPanel();
            });
        });
    }

}
