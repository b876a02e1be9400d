/*
 * Popup for one transport target. For another union it shows the target's name, level, times
 * grabbed and plunder value, and offers a QiangDuo button plus an optional FuChou button; for the
 * player's own union it shows the escort reward instead. Init must be used to open it: it sets the
 * two flags that Start reads for the layout, and then FillUIs calls Start if needed. Each button
 * checks the target's BeCountQD, the parent page's remaining count and the cooldown cost from
 * CheckToClearCD. It then calls WebRequestHelper.TransQiangDuo with mode 1 (QiangDuo) or 2
 * (FuChou). A successful fight opens a BattlePage, and when that page closes the panel is
 * refilled, the parent's counter goes down by one and ChangeFireLevelAct is called.
 */
using UnityEngine;
using System.Collections.Generic;

using cqu = ComUICtrl;
/// <summary>
/// Target data parsed from the server's "YunLiangInfo" object; after parsing, UserID is always set
/// again from the current target.
/// </summary>
public class TransTargetInfo
{
    public int UserID;
    public int MainCardID;
    public string Name;
    public int Level;
    public bagReward Reward;

    public int ZiZhong;

    public int BeCountQD;
}

class TransSelectTargetPanel : MyPanelBase
{
    UnionTransportPage _parent;

    /// <summary>
    /// Called with the target's new BeCountQD after a finished battle, and without a null check, so
    /// the owner must set it before either button is used.
    /// </summary>
    public System.Action<int> ChangeFireLevelAct;
    TransTargetInfo _transTargetInfo;
	bool _isMyUnion = false;
	bool _canFuChou = false;
	CardCommon _card;
	SpriteText _nameText;
	SpriteText _levelText;
	SpriteText _qiangDuoText;
	SpriteText _rewardText;
		
    /// <summary>
    /// The flags are set before FillUIs, because FillUIs may trigger Start, and Start places
    /// widgets and chooses buttons from these flags.
    /// </summary>
    public void Init(TransTargetInfo transTargetInfo, bool isMyUnion, bool canFuChou)
    {
		_isMyUnion = isMyUnion;
        _canFuChou = canFuChou;
		FillUIs(transTargetInfo);
    }

    public override void Start()
    {
        // Start can be reached from FillUIs and also from the engine; once m_started is set, the
        // second call builds nothing.
        if (!m_started)
        {
            base.Start();
            ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(), 0.4f);
            float depth = -1f;
            Goblin gbBg = Goblin.CreateSimple(transform, gbd_ZhaoMu.Kuang, new Rect(0, 0, 558, 268), "GbBg");
            gbBg.transform.localPosition = new Vector3(0, 0, depth);

            // The card and text rows sit about 2 to 3 units lower for the player's own union.
            _card = cqu.CreateComponent<CardCommon>(gbBg.transform, new Vector3(-34f, _isMyUnion ? 2.54f : 4.5f, depth));

            float posX = -16;
            float posY = _isMyUnion ? 13.5f : 16.5f;
            float offset = 11f;

            _nameText =cqu.CreatText(gbBg.gameObject, new Vector3(posX, posY, depth), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            CreateBack(_nameText.transform);
            _levelText = cqu.CreatText(gbBg.gameObject, new Vector3(22.5f+5f, posY, depth), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            _qiangDuoText = cqu.CreatText(gbBg.gameObject, new Vector3(posX, posY-offset, depth), "BeiQiangCiShu", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		    CreateBack(_qiangDuoText.transform);
            _rewardText = cqu.CreatText(gbBg.gameObject, new Vector3(posX, posY - offset*2, depth), "YaYunJiangLi", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		    CreateBack(_rewardText.transform);

            // Buttons appear only for another union: QiangDuo and FuChou side by side when revenge
            // is allowed, otherwise a single centred QiangDuo.
            if (!_isMyUnion)
            {
                if (_canFuChou)
                {
                    cqu.CreateTexButton(gbBg.gameObject, new Vector3(-22f, -17.5f, depth), QianDuoBtnCallback, MLString.Union_YunLiang_QiangDuo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
                    cqu.CreateTexButton(gbBg.gameObject, new Vector3(25f, -17.5f, depth), FuChouBtnCallback, MLString.Union_YunLiang_FuChou, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                        SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
                }
                else
                {
                    cqu.CreateTexButton(gbBg.gameObject, new Vector3(0, -17.5f, depth), QianDuoBtnCallback, MLString.Union_YunLiang_QiangDuo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                        SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
                }
                
            }

            cqu.CreateImageButton(gbBg.gameObject, new Vector3(57f, 27.5f, depth), "ZhaoMuUI/botton_guanbi", DestroySelf, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }
    }

    UnionTransportPage Parent => _parent ?? (_parent = PageBase.GetParent<UnionTransportPage>(gameObject));

    void FillUIs(TransTargetInfo targetInfo)
    {
        _transTargetInfo = targetInfo;

        if (!m_started) Start();
        _nameText.Text = _transTargetInfo.Name;
        _levelText.Text = string.Format("Lv{0}", _transTargetInfo.Level);
        _qiangDuoText.Text = string.Format(MLString.UnionTransport_QiangDuo_BeGrabbed, _transTargetInfo.BeCountQD);
		// The player's own union shows the Reward string; others show the ZiZhong amount that can
		// be plundered.
		if(_isMyUnion)
			_rewardText.Text = string.Format(MLString.UnionTransport_YaYun_Reward, _transTargetInfo.Reward.GetStr());
		else
			_rewardText.Text = string.Format(MLString.UnionTransport_YaYun_QDReward, _transTargetInfo.ZiZhong);
		
		_card.Init(targetInfo.MainCardID, true, false);
    }

    /// <summary>
    /// Puts a dark, mostly transparent strip behind a text row; the positive z places it behind the
    /// text.
    /// </summary>
    void CreateBack(Transform parent)
    {
        var back = Goblin.CreateSimple(parent, gbd_comm.TextBackCenter, new Rect(0, 0, 350f, 28f), "TextBack");
        back.transform.localPosition = new Vector3(-4.5f, 0, 0.1f);
        back.SetCellColor(new Color(0, 0, 0, 0.235f));
    }

    /// <summary>
    /// FuChou follows the same flow as QianDuoBtnCallback. The differences are that it spends
    /// Parent.FcLessCount, sends mode 2 and starts the battle as WanJiaZhanDou; the cooldown cost
    /// still comes from QDTimers.
    /// </summary>
    void FuChouBtnCallback()
    {
        // A target whose BeCountQD is 2 or more is refused before any count or cost is checked.
        if (_transTargetInfo.BeCountQD>=2)
        {
            ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
            return;
        }
        if (Parent.FcLessCount <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.UnionTransport_FuChou_TimeExhaust);
            return;
        }
        // The cooldown cost in YuanBao is checked against the balance first; when the player is
        // short, confirming the dialog opens the recharge screen.
        int clearGold = CheckToClearCD(Parent.QDTimers);
        if (GameDataMng.UserInfo.YuanBao < clearGold)
        {
            ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionTrans_ClearCD_LackYuanBao, clearGold), MLString.QUE_DING, () => { MainMenuMeths.Inst.SetChongZhi(); });
            return;
        }
        if (clearGold > 0)
        {
            // When there is a cooldown cost, the request is sent only after the player confirms,
            // and clearGold is passed along.
            ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionTrans_ClearQDCd, clearGold), MLString.QUE_DING, ()=>{
                WebRequestHelper.TransQiangDuo((msg) =>
                {
                    TransTargetInfo info = GameDataMng.JsonToObject<TransTargetInfo>(msg["YunLiangInfo"]);
                    // The parsed info gets the current UserID, so that presses on the refilled
                    // panel still aim at the same user.
                    info.UserID = _transTargetInfo.UserID;
                    Parent.RefreshTitle();
                    // A reply without "FightResult" lands in the catch: the panel is refilled, an
                    // exhausted tip is shown, and no counter is spent.
                    try
                    {
                        BattleInfo battInfo = GameDataMng.JsonToObject<BattleInfo>(msg["FightResult"]);
                        Parent.AfterZhanDou();
                        // The counter goes down and ChangeFireLevelAct fires only when the battle
                        // page's completion callback runs, not when the reply arrives.
                        PagesRoot.CreatePage<BattlePage>(false).init(battInfo, () =>
                        {
                            Init(info, _isMyUnion, _canFuChou);
                            Parent.FcLessCount--;
                            ChangeFireLevelAct(info.BeCountQD);
                        }, FightFromType.WanJiaZhanDou, true);
                    }
                    catch (KeyNotFoundException)
                    {
                        ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
                        Init(info, _isMyUnion, _canFuChou);
                    }
                }, _transTargetInfo.UserID, 2, clearGold);
            }); return;
        }

        // No cooldown: the request is sent at once with a cost of 0.
        WebRequestHelper.TransQiangDuo((msg) =>
        {
            TransTargetInfo info = GameDataMng.JsonToObject<TransTargetInfo>(msg["YunLiangInfo"]);
            info.UserID = _transTargetInfo.UserID;
            Parent.RefreshTitle();
            try
            {
                BattleInfo battInfo = GameDataMng.JsonToObject<BattleInfo>(msg["FightResult"]);
                Parent.AfterZhanDou();
                PagesRoot.CreatePage<BattlePage>(false).init(battInfo, () =>
                {
                    Init(info, _isMyUnion, _canFuChou);
                    Parent.FcLessCount--;
                    ChangeFireLevelAct(info.BeCountQD);
                }, FightFromType.WanJiaZhanDou, true);
            }
            catch (KeyNotFoundException)
            {
                ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
                Init(info, _isMyUnion, _canFuChou);
            }
        }, _transTargetInfo.UserID, 2, 0);
    }

    /// <summary>
    /// QiangDuo flow: it spends Parent.QDLessCount, sends mode 1 and starts the battle as
    /// UnionTransQD.
    /// </summary>
    void QianDuoBtnCallback()
    {
        if (_transTargetInfo.BeCountQD>=2)
        {
            ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
            return;
        }
        // When no QiangDuo tries are left, only the tip is shown; the else branch holds the whole
        // request path.
        if (Parent.QDLessCount <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_TimeExhaust);
        }
        else
        {
            int clearGold = CheckToClearCD(Parent.QDTimers);
            if (GameDataMng.UserInfo.YuanBao < clearGold)
            {
                ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionTrans_ClearCD_LackYuanBao, clearGold), MLString.QUE_DING, () => { MainMenuMeths.Inst.SetChongZhi(); });
                return;
            }
            if (clearGold > 0)
            {
                ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionTrans_ClearQDCd, clearGold), MLString.QUE_DING, () => {
                    WebRequestHelper.TransQiangDuo((msg) =>
                    {
                        TransTargetInfo info = GameDataMng.JsonToObject<TransTargetInfo>(msg["YunLiangInfo"]);
                        info.UserID = _transTargetInfo.UserID;
                        Parent.RefreshTitle();
                        try
                        {
                            BattleInfo battInfo = GameDataMng.JsonToObject<BattleInfo>(msg["FightResult"]);
                            Parent.AfterZhanDou();
                            PagesRoot.CreatePage<BattlePage>(false).init(battInfo, () =>
                            {
                                Init(info, _isMyUnion, _canFuChou);
                                Parent.QDLessCount--;
                                ChangeFireLevelAct(info.BeCountQD);
                            }, FightFromType.UnionTransQD, true);
                        }
                        catch (KeyNotFoundException)
                        {
                            ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
                            Init(info, _isMyUnion, _canFuChou);
                        }
                    }, _transTargetInfo.UserID, 1, clearGold);
                });
                return;
            }
            WebRequestHelper.TransQiangDuo((msg) =>
            {
                TransTargetInfo info = GameDataMng.JsonToObject<TransTargetInfo>(msg["YunLiangInfo"]);
                info.UserID = _transTargetInfo.UserID;
                Parent.RefreshTitle();
                try
                {
                    BattleInfo battInfo = GameDataMng.JsonToObject<BattleInfo>(msg["FightResult"]);
                    Parent.AfterZhanDou();
                    PagesRoot.CreatePage<BattlePage>(false).init(battInfo, () =>
                    {
                        Init(info, _isMyUnion, _canFuChou);
                        Parent.QDLessCount--;
                        ChangeFireLevelAct(info.BeCountQD);
                    }, FightFromType.UnionTransQD, true);
                }
                catch (KeyNotFoundException)
                {
                    ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
                    Init(info, _isMyUnion, _canFuChou);
                }
            }, _transTargetInfo.UserID, 1, 0);
        }
    }

    /// <summary>
    /// Shows QdYuanBao formatted into the given text; confirming does nothing.
    /// </summary>
    void CheckToAddAttackTimes(string format)
    {
        ComUICtrl.CreateDialog(Parent.gameObject, string.Format(format, GameDataMng.GameInfo.YunLiang.QdYuanBao), MLString.QUE_DING, () => { }); 
    }

    /// <summary>
    /// Turns a cooldown in seconds into a YuanBao cost, rounding up to whole minutes. For example,
    /// 125 s gives 2 min 5 s, which rounds to 3 × ClearCoolingYuanBao; 120 s gives 2 ×; zero or a
    /// negative value gives 0.
    /// </summary>
    int CheckToClearCD(int cd)
    {
        if (cd <= 0) return 0;

        int min = cd / 60;
        int sec = cd % 60;
        if (sec > 0) min++;
        return min * GameDataMng.GameInfo.YunLiang.ClearCoolingYuanBao;
    }
}
