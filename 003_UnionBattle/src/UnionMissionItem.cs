/*
 * Shows one union mission as a list item, building its own labels, bars and two buttons under a
 * title background once Start2 runs, and filling them from a UnionIdioMission. The execute button
 * (ani) does one of three things: it claims an award, spends action points to run the mission, or
 * resets the mission list. The second button (anj) opens an auto-run page when the VIP level and
 * unlock level allow it. Server replies arrive in ececuteMission or ececuteNormalMission, which
 * play a turntable or reward animation and then ask the parent page to refresh its items. A short
 * click cooldown (delta) and the btnDisabled flag block repeat clicks while a request is in
 * flight.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

class UnionMissionItem : UIListItemContainer
{
    /// <summary>
    /// Target type for the server JSON, filled by GameDataMng.JsonToObject. Nothing else is read
    /// unless result equals "Succeed". Event and Value feed the turntable, and BaoJi == 2 picks the
    /// stronger reward effect.
    /// </summary>
    public class MsgFormat
    {
        public string result;
        public bagReward Reward;
        public UnionIdioMission MapInfo;
        public int Event;
        public int Value;
        public int BaoJi;
        public int goldSell;
    }

    UnionIdioMission idio_mission;
    UnionMissionPage parent;

    SpriteText text_title;
    SpriteText text_unLock;
    SpriteText text_desc;
    SpriteText text_rate;
    DJText text_tili;
    SpriteText yinLiangGet;
    SpriteText gongXianGet;
    ProChanged completeChanged;
    ProChanged tiliChanged;
    TexButton btn_Execute;
    TexButton btn_SaoDang;

    /// <summary>
    /// Shared vertical shift for the reward animation. It is subtracted from waypoint and
    /// reward-container heights and added to each icon's y.
    /// </summary>
    const float offset = 7f;
    /// <summary>
    /// Click cooldown in seconds. ani and anj set it to 0.2 and ignore clicks while it is positive,
    /// and Update counts it down every frame.
    /// </summary>
    float delta;

    static Dictionary<string, int> eventConfig;

    /// <summary>
    /// Before Start2 has run the widgets do not exist yet, so the setter only stores the mission
    /// and Start2 draws it later.
    /// </summary>
    public UnionIdioMission MissionInfo
    {
        get { return idio_mission; }
        set
        {
            idio_mission = value;
            if (m_started) fillUIs(idio_mission);
        }
    }

    /// <summary>
    /// Looked up once from the hierarchy on first use and cached after that.
    /// </summary>
    UnionMissionPage Parent
    {
        get
        {
            if (parent == null) parent = PageBase.GetParent<UnionMissionPage>(gameObject);
            return parent;
        }
    }

    /// <summary>
    /// createUIs must run before fillUIs, because fillUIs writes into the text fields and bars that
    /// createUIs makes.
    /// </summary>
    public override  void  Start2() 
	{
		base.Start2();
		//title
		Goblin  titleBg  =  Goblin.CreateSimple(transform,  Vector3.zero,  "RenWu/txt_bg"); 

        createUIs(titleBg.gameObject);
        fillUIs(idio_mission);
	}

    /// <summary>
    /// Lays out every widget under the given title background. Both ProChanged components are added
    /// to that same object. Both buttons start gray, and ResetBtnState later sets their real state.
    /// </summary>
    void createUIs(GameObject parent)
    {
        float z = -1f;
        float x = -61.5f;
        float heigh_ = 0f;
        float sub_of_p_descr=22.3f;
        // English text gets a different height argument and y position for the description.
        if (GameConfig.Language == LanguageType.EN)
        {
            heigh_ = -2f;
            sub_of_p_descr = 24.22882f;
        }
        //title
        text_title = ComUICtrl.CreatText(parent, new Vector3(x, 30, z), "Title", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        //tip
        text_unLock = ComUICtrl.CreatText(parent, new Vector3(60, 30, z), "UnLock", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        //RenWu/p_descr
        text_desc = ComUICtrl.CreatText(parent, new Vector3(x, sub_of_p_descr, z), "Desc", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 125,heigh_);
        Goblin field_bg_2 = Goblin.CreateSimple(parent.transform, gbd_Union.InputFrame, new Rect(0, 0, 612, 47), "Field_BG", GBE_Anchor.MiddleRight);
        //local
        field_bg_2.transform.localPosition = new Vector3(-1.6285f, -6.146f, 0.5f) + text_desc.transform.localPosition;
        field_bg_2.transform.localScale = new Vector3(1, 1.4f, 1);
        //jindu
        float y = 2.68f;
        ComUICtrl.CreatText(parent, new Vector3(-64.48464f, y, z), "Progress", MLString.JinDu, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        text_rate = ComUICtrl.CreatText(parent, new Vector3(52.60772f, y, z), "Rate", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        ImageProgressBar bar = ComUICtrl.CreatUIProgressBarBtn(parent, new Vector3(2.814646f, y, z), "RenWu/bar_long", 50, ProgressBarType.red);
        completeChanged = parent.AddComponent<ProChanged>();
        // These starting values are replaced as soon as fillUIs calls ResetTiLiBar(true).
        completeChanged.Init(bar, 0, 1, 1);
        //tip
        y = -6.385f;
        ComUICtrl.CreatText(parent.gameObject, new Vector3(-41f, y, z), "TiLi", MLString.STAGE_XINGDONGLI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        //bar of des2
        Goblin bar_short = Goblin.CreateSimple(parent.transform, new Vector3(0f, y, z), "RenWu/bar_short");
        text_tili = ComUICtrl.CreateTextDJ(bar_short.gameObject, new Vector3(0f, 0f, -3), "TiliValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        ImageProgressBar bar2 = ComUICtrl.CreatUIProgressBarBtn(bar_short.gameObject, new Vector3(0f, 0f, -1f), "RenWu/bar_yellow", 0, ProgressBarType.blue);
        tiliChanged = parent.AddComponent<ProChanged>();
        tiliChanged.Init(bar2, 0, 1, 1);
        

		//Btn
        y = -22f;
		// Clicks go to ani, and the label is set later by ResetBtnState.
		btn_Execute = ComUICtrl.CreateTexButton(parent, new Vector3(-30, y, z), ani, "", "CommonBtnUI/button_H",
				SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);
		btn_Execute.SetGray();

        //SaoDang Btn
        btn_SaoDang = ComUICtrl.CreateTexButton(parent, new Vector3(30, y, z), anj, MLString.UnionMission_YiJianNeiZheng, "CommonBtnUI/button_H",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);
        btn_SaoDang.SetGray();
    }

    void Update()
    {
        // Counts down the click cooldown. It may go negative, which only means clicks are allowed.
        delta -= Time.deltaTime;
    }

    public void FillUIs()
    {
        fillUIs(idio_mission);
    }

    /// <summary>
    /// Requests a fresh mission list with argument 1 and shows a success or failure tip. Either way
    /// it then redraws the whole parent page.
    /// </summary>
    void resetMissions() 
    {
        WebRequestHelper.UnionGetMissions(msg =>
        {
            var result = (string)msg["result"];
            if ("Succeed" == result) MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionRemission_Success, 2.5f);
            else MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionRemission_Failure, 2.5f);
			Parent.FillUIs();
        }, 1);
    }

    /// <summary>
    /// Full redraw, and a null mission is ignored. ResetTiLiBar(true) snaps both bars without
    /// animating. Setting BtnDisabled to false clears the in-flight flag and leaves the button
    /// states that ResetBtnState just chose.
    /// </summary>
    void fillUIs(UnionIdioMission mission)
    {
        if (mission == null) return;
        idio_mission = mission;
        text_title.Text = idio_mission.Title;
        text_unLock.Text = string.Format(MLString.UnionMission_LockLevel, idio_mission.UnlockLevel);
        text_desc.Text = idio_mission.Descr;
        text_rate.Text = string.Format("{0}%", idio_mission.Complete);
        ResetBtnState(idio_mission);

        ResetTiLiBar(true);
        BtnDisabled = false;
    }

    /// <summary>
    /// Partial refresh: only Complete and Flag are copied into the stored mission. The bars then
    /// animate toward their new values instead of snapping. Button state is worked out from the
    /// passed mission, not the stored one.
    /// </summary>
    public void FillPart(UnionIdioMission mission)
    {
        idio_mission.Complete = mission.Complete;
        idio_mission.Flag = mission.Flag;
        text_rate.Text = string.Format("{0}%", idio_mission.Complete);
        ResetBtnState(mission);
        ResetTiLiBar(false);
    }

    /// <summary>
    /// Maps the event names to integer indices. The dictionary is built on first access and reused
    /// after that.
    /// </summary>
    public static Dictionary<string, int> EventConfig
    {
        get
        {
            if (eventConfig == null)
            {
                eventConfig = new Dictionary<string, int>();
                eventConfig.Add("CardEvent", 2);
                eventConfig.Add("ScoreDoubleEvent", 0);
                eventConfig.Add("SuperEvent", 3);
                eventConfig.Add("GoldDoubleEvent", 1);
            }
            return eventConfig;
        }
    }

	/// <summary>
	/// The second button is enabled only when enable is true and the user's VIP level reaches
	/// NeiZhengVipLimit.
	/// </summary>
	void setSaoDangBtnState(bool enable)
	{

		int vip = GameDataMng.UserInfo.Vip;
		if(vip < GameDataMng.GameInfo.NeiZhengVipLimit || !enable)
		{
			btn_SaoDang.SetGray();
		}
		else
		{
			btn_SaoDang.SetCommon();
		}
	}

    /// <summary>
    /// There are three cases. Locked (union level below UnlockLevel): both buttons are gray and the
    /// label shows the action point cost. Unlocked and executable: the execute button is enabled
    /// and shows either the award text or the cost. Unlocked but not executable: the label becomes
    /// the reset text, and the button is enabled only while ReMissionTimes &gt; 0. Example: union
    /// level 3 with UnlockLevel 5 takes the locked branch.
    /// </summary>
    public void ResetBtnState(UnionIdioMission idio_mission)
    {
        bool able = idio_mission.UnlockLevel <= GameDataMng.UserInfo.Union.Level;
        if (able)
        {
            if (idio_mission.CanExecute())
            {
                btn_Execute.SetCommon();
				setSaoDangBtnState(true);
                if (idio_mission.CanGetAward())
                {
                    btn_Execute.Text = MLString.UnionMission_Ereward;
                }
                else btn_Execute.Text = string.Format(MLString.UnionMission_Execute, idio_mission.ActionPoint);
            }
            else
            {
				setSaoDangBtnState(false);
                if (GameDataMng.UserInfo.Union.UnionMember.ReMissionTimes > 0)
                {
                    btn_Execute.SetCommon();
                }
                else
                {
                    btn_Execute.SetGray();
                }
                btn_Execute.Text = MLString.UnionMission_Reset;
            }
        }
        else
        {
            btn_Execute.SetGray();
			setSaoDangBtnState(false);
            btn_Execute.Text = string.Format(MLString.UnionMission_Execute, idio_mission.ActionPoint);
        }
    }

    /// <summary>
    /// Complete is a percentage: 40 becomes 0.4. Energy 30 of 120 becomes 0.25. With isInit the
    /// start and end are both set, so the bar jumps. Otherwise only PerEnd changes, so ProChanged
    /// animates from the current value. An EnergyMax of 0 gives an infinite or NaN ratio from the
    /// float division rather than an exception.
    /// </summary>
    public void ResetTiLiBar(bool isInit)
    {
        var jindu_per = idio_mission.Complete / 100f;
        var tl_per = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        if (isInit)
        {
            completeChanged.Init(jindu_per, jindu_per, 1f);
            tiliChanged.Init(tl_per, tl_per, 1f);
        }
        else
        {
            completeChanged.PerEnd = jindu_per;
            tiliChanged.PerEnd = tl_per;
        }

        text_tili.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
    }


    /// <summary>
    /// Handles the award-claim reply and drops it if no parent page is found. On success it places
    /// a turntable above the page. When the spin ends it opens a BaoXiang panel with the reward,
    /// and closing that panel refreshes the items and destroys the turntable. On failure it shows
    /// the timeout tip and redraws the page.
    /// </summary>
    void ececuteMission(JsonData msg) 
    {
        UnionMissionPage page = PageBase.GetParent<UnionMissionPage>(gameObject);
        if (page != null)
        {
            var msgFormat = GameDataMng.JsonToObject<MsgFormat>(msg);
            if ("Succeed" == msgFormat.result)
            {
                TurnTable table = ComUICtrl.CreateComponent<TurnTable>(page.transform, new Vector3(0, 0, -100));
                table.RewardIndex = msgFormat.Event;
                table.RewardValue = msgFormat.Value;
                table.EndAct = () =>
                {
                    MyPanelBase.CreatePanel<BaoXiang>(page.transform, new Vector3(0f, 0f, -300f)).SetData(msgFormat.Reward, () =>
                        {
                            Parent.ResetItemState();
                            GameObject.Destroy(table.gameObject);
                        });
                };
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionMission_TimeOut, 2.5f);
                page.FillUIs();
            }
        }
    }

	bool btnDisabled;
    /// <summary>
    /// Only true has side effects: it grays both buttons. Setting it to false changes no button, so
    /// the caller's refresh has to restore them.
    /// </summary>
    bool BtnDisabled 
    {
        get { return btnDisabled; }
        set
        {
            // The assignment both stores the value and tests it.
            if (btnDisabled = value)
            {
                btn_Execute.SetGray();
				setSaoDangBtnState(false);
            }
        }
    }

    /// <summary>
    /// Reuses three waypoint transforms. Each call gives them a new random x between min and max
    /// and a fixed y, then returns the same array, so repeated calls move the same objects.
    /// </summary>
    Transform[] Path1(GameObject parent, float min, float max)
    {
        if (path1 == null) path1 = new Transform[3];
        path1[0] = pathObj(parent, path1[0], min, max, -10.23331f - offset);
        path1[1] = pathObj(parent, path1[1], min, max, -6.367249f - offset);
        path1[2] = pathObj(parent, path1[2], min, max, -0.9677124f - offset);
        return path1;
    }

    /// <summary>
    /// Same as Path1 but for path2, which is used for the contribution icon's flight.
    /// </summary>
    Transform[] Path2(GameObject parent, float min, float max)
    {
        if (path2 == null) path1 = new Transform[3];
        path2[0] = pathObj(parent, path2[0], min, max, -10.23331f - offset);
        path2[1] = pathObj(parent, path2[1], min, max, -6.367249f - offset);
        path2[2] = pathObj(parent, path2[2], min, max, -0.9677124f - offset);
        return path2;
    }

    /// <summary>
    /// Creates the waypoint object on first use. After that it only moves the existing one to the
    /// new random position.
    /// </summary>
    Transform pathObj(GameObject parent, Transform target, float min, float max, float y)
    {
        Vector3 ranV1 = new Vector3(UnityEngine.Random.Range(min, max), y);
        if (target == null)
        {
            return ComUICtrl.CreateObj(parent, ranV1, "Obj1").transform;
        }
        else
        {
            target.transform.localPosition = ranV1;
            return target;
        }
    }

	/// <summary>
	/// Handles the mission-run reply and drops it if no parent page is found. On success it dims
	/// the page, builds a reward container, shows either gold or the first known card, and then
	/// shows the contribution. When the contribution animation finishes, cleanup runs either after
	/// a BaoXiang card panel closes or straight away.
	/// </summary>
	void ececuteNormalMission(JsonData msg) 
	{
        var page = PageBase.GetParent<UnionMissionPage>(gameObject);
        if (page != null)
        {
            var msgFormat = GameDataMng.JsonToObject<MsgFormat>(msg);
            if ("Succeed" == msgFormat.result)
            {
                Goblin fadein = Goblin.CreateSimple(Parent.transform, new Vector3(0f, 0f, -29f), "blackwhite/white");
                fadein.SetCellColor(new Color(0.0f, 0.0f, 0.0f, 0.3f), 0, 0);
                fadein.SetFadeInTime(0.4f);
                fadein.transform.localScale = new Vector3(100f, 150f, 1f);

                var rewardObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -13.03014f - offset), "RewardObj");

                float x = -14.74008f;
                //物品-卡牌的间距
                float dis = 1f;

                ShowReward obj = null;

                // Captured before any card data changes, so the BaoXiang panel can be given the
                // card count from before this reward.
                int cardBeforNum = GameDataMng.UserInfo.cards.Count;
                // The strong effect: the container punches in scale, the particle emitter is
                // created on first use and reused after, emission is switched on, and display time
                // rises from 1 to 1.5 seconds.
                if (msgFormat.BaoJi == 2)
                {
                    iTween.PunchScale(rewardObj, iTween.Hash("x", 3.5f, "y", 3.5f, "time", 1.5f, "easetype", iTween.EaseType.linear));
                    if (emitter == null)
                    {
                        GameObject particle = GameObject.Instantiate(Resources.Load("Particles/Electricity")) as GameObject;

                        emitter = particle.GetComponent<ParticleEmitter>();
                        emitter.transform.parent = transform;
                        emitter.transform.localPosition = new Vector3(0f, -13.40678f, -15f);
                        emitter.minSize = 1.5f;
                        emitter.maxSize = 7f;
                        emitter.maxEmission = emitter.minEmission = 75.0f;
                        emitter.rndVelocity = new Vector3(75.0f, 75.0f, 75.0f);
                        emitter.emit = false;
                    }
                    emitter.emit = true;
                    dis = 1.5f;
                }

                // Gold is shown in preference to cards, so at most one of the two icons appears on
                // the left.
                if (msgFormat.Reward.Gold > 0)
                {
                    obj = ComUICtrl.CreateComponent<ShowReward>(rewardObj.transform, Vector3.zero);
                    obj.time = dis;
                    obj.ShowRewardEffect("DaoJu/YinLiang", "+" + msgFormat.Reward.Gold, new Vector3(8.229101f, 0f + offset, -30f), new Vector3(0.3682961f, 0.3682961f, 1f), new Vector3(0f, 0f));
                    msgFormat.Reward.Gold = 0;
                }
                else if (msgFormat.Reward.Card != null && msgFormat.Reward.Card.Count > 0)
                {
                    // Shows only the first card whose id exists in CardAllInfo. Unknown ids throw
                    // KeyNotFoundException, which is caught so the loop moves to the next entry.
                    foreach (var kv in msgFormat.Reward.Card)
                    {
                        try
                        {
                            var info = GameDataMng.GameInfo.CardAllInfo[kv.Key];
                            obj = ComUICtrl.CreateComponent<ShowReward>(rewardObj.transform, Vector3.zero);
                            obj.time = dis;
                            
                            obj.ShowRewardEffect("RenWu/ka", "+" + kv.Value, new Vector3(8.229101f, 0f + offset, -30f), new Vector3(0.8513336f, 0.8513336f, 1f), new Vector3(0f, 0f));
                            msgFormat.Reward.Gold = 0;
                            break;
                        }
                        catch (KeyNotFoundException) { }
                    }
                }
                else
                {
                    // With no gold or card to show, the contribution icon is centered instead of
                    // sitting to the left.
                    x = 0f;
                }


                ShowReward obj2 = ComUICtrl.CreateComponent<ShowReward>(rewardObj.transform, Vector3.zero);
                obj2.time = dis;
                
                obj2.ShowRewardEffect("Union/Home/ico_gongxian", "+" + msgFormat.Reward.GongXian, new Vector3(x, 0f + offset, -30f), new Vector3(1f, 1f, 1f), new Vector3(0f, -0.3305679f), () =>
                    {
                        // Cleanup clears the in-flight flag, refreshes the items, stops the
                        // emitter and destroys the reward container, then removes the dimming
                        // overlay.
                        System.Action action = ()=>
                        {
                            BtnDisabled = false;
                            Parent.ResetItemState();                        
                            DestroyObj(rewardObj);
                            GameObject.Destroy(fadein.gameObject);
                        };

                        if (msgFormat.Reward.Card != null && msgFormat.Reward.Card.Count > 0)
                        {
                            var panel = MyPanelBase.CreatePanel<BaoXiang>(Parent.transform, new Vector3(0f, 0f, -50f));
                            panel.SetData(msgFormat.Reward, action);
                            panel.CardNumLast = cardBeforNum;
                        }
                        else
                        {
                            action();
                        }
                    }
                );
                msgFormat.Reward.GongXian = 0;

                // Only the normal result flies: the icons follow the random paths for twice the
                // display time. On BaoJi the icons stay put while the container punches.
                if (msgFormat.BaoJi != 2)
                {
                    if (obj != null)
                    {
                        iTween.MoveTo(obj.gameObject, iTween.Hash("path", Path1(gameObject, -5f, 15f), "time", dis * 2));
                    }
                    iTween.MoveTo(obj2.gameObject, iTween.Hash("path", Path2(gameObject, -5f, 15f), "time", dis * 2));
                }
            }
            else
            {
                //当信息过时时候刷新界面
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionMission_TimeOut, 2.5f);
                // A failed reply means this mission data is stale, so the whole page is redrawn.
                page.FillUIs();
            }
        }
    }

    /// <summary>
    /// The emitter belongs to this item, not to obj, so it has to be stopped by hand or it keeps
    /// emitting after the reward is gone.
    /// </summary>
    void DestroyObj(GameObject obj)
    {
        if(emitter != null)
            emitter.emit = false;

        Destroy(obj);
    }

    SpriteText test;
    /// <summary>
    /// Writes the number into a text created on the first call and reused after that.
    /// </summary>
    void onUpdate(int number)
    {
        if (test == null)
        {
            test = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -10f), "Test", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        }
        test.Text = number.ToString();
    }

    /// <summary>
    /// Checks run in this order: cooldown and in-flight flag, then unlock level, award available,
    /// incomplete mission, and finally reset. Example: with Complete 60, ActionPoint 10 and Energy
    /// 5, the lack-of-energy panel opens and no request is sent.
    /// </summary>
    void ani()
    {
        if (delta > 0f || btnDisabled) return;
        delta = 0.2f;
        var info = GameDataMng.UserInfo.Union;

        if (info.Level >= idio_mission.UnlockLevel)
        {
            if (idio_mission.CanGetAward())
            {
                WebRequestHelper.UnionGetMissionAward(idio_mission.MapID, ececuteMission);
            }
            else if (idio_mission.Complete < 100)
            {

                if (GameDataMng.UserInfo.Energy < idio_mission.ActionPoint)
                {
                    ComUICtrl.createLackTipPanel(PageBase.GetParent<PageBase>(this.gameObject).gameObject,
                        DaoJuID.XingDongDian, Parent.ResetItemState);

                }
                else
                {
                    // Set before the request so further clicks are ignored until a redraw or the
                    // reward cleanup clears the flag.
                    BtnDisabled = true;
                    WebRequestHelper.UnionExcuteMission(idio_mission.MapID, ececuteNormalMission);
                }
            }
            else
            {
                if (info.UnionMember.ReMissionTimes <= 0)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionMission_ResetBuZu, 2.5f);
                    return;
                }
                // CheckItems returns an item index or -1. When it returns an index, the reset
                // needs confirming first, and cancelling scrolls to that item.
                int index = Parent.CheckItems();
                if (index != -1)
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.UnionMission_ResetTip, MLString.QUE_DING,
                        resetMissions, MLString.QU_XIAO, () => 
                        {
                            Parent.ScrollToItem(index);
                        });
                }
                else
                {
                    resetMissions();
                }
            }
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionLevel_BuZu, 2.5f);
        }
    }



	/// <summary>
	/// The VIP gate runs before the cooldown check, so a user below the VIP limit gets the recharge
	/// dialog on every click. When the mission is unlocked and executable it opens the auto-run
	/// page, which receives the current mission.
	/// </summary>
	void anj(){
		bool able = GameDataMng.UserInfo.Vip >= GameDataMng.GameInfo.NeiZhengVipLimit;

		//放开内政设定的vip限制，屏蔽非在线FH服,在线服还是保持vip限制
		bool isFhDev = GameConfig.IsFHDev();
		if( able || isFhDev ){
			if(delta > 0f || btnDisabled) return;

			delta = 0.2f;
			var info = GameDataMng.UserInfo.Union;
			if(info.Level >= idio_mission.UnlockLevel){
				if(idio_mission.CanExecute())
				{				
					var panel =MyPanelBase.CreatePanel<UnionAutoMissionPage>(Parent.transform, new Vector3(0f, 0f, -230f));
					panel.idio_mission = idio_mission;

				}else{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionInfo_Affairs_Complete, 2.5f);
				}	
			}else{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionLevel_BuZu, 2.5f);
			}	
		}else{
			var dlg=ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionInfo_Affairs_VipLimit,GameDataMng.GameInfo.NeiZhengVipLimit), 
						MLString.CHONG_ZHI, MainMenuMeths.Inst.SetChongZhi, MLString.QU_XIAO, null); 		
		}
			
	}

	/// <summary>
	/// The waypoint arrays are allocated when the item is constructed, and Path1 and Path2 then
	/// fill them in.
	/// </summary>
	Transform[] path1 = new Transform[3];
	Transform[] path2 = new Transform[3];

	/// <summary>
	/// Created on the first BaoJi reward and reused after that, with emission switched on and off.
	/// </summary>
	ParticleEmitter emitter;
}
