/*
 * A list row for one daily task. Start2 builds the widgets once; FillUIs fills them from the
 * player's progress record and the task definition looked up by id. ChangeBtnState moves one
 * shared button through three states (accept, go to the task, claim reward), based on isAccept and
 * on progress num against the target Number. The button handlers send web requests. Their
 * callbacks either update _itemInfo and re-run ChangeBtnState, or call back into the enclosing
 * MeiRiRenWuPage to switch tasks, count completions or remove the row.
 */
using System;
using LitJson;
using UnityEngine;

public class DayTaskItem : UIListItemContainer
{
    /// <summary>
    /// Background sprite created in Start2; most widgets and the reward icons are parented to it.
    /// </summary>
    private Goblin _gbBg;
    /// <summary>
    /// Five star sprites, all kept alive; difficulty decides which are tinted visible and which are
    /// tinted clear.
    /// </summary>
    private Goblin[] _stars = new Goblin[5];
    private SpriteText _type;
    private SpriteText _complection;
    private SpriteText _content;
    private TexButton _btn;
    private TextureAnimation _lightMoveEffect;
    private GameObject _particleEffect;

    /// <summary>
    /// Label for quick finish; its image button is created as a child, so showing or hiding this
    /// label also shows or hides the button.
    /// </summary>
    private SpriteText _autoTextBtn;
    /// <summary>
    /// Write-only; the image button built in CreateUIs stays under the label that was assigned when
    /// CreateUIs ran.
    /// </summary>
    public SpriteText AutoTextBtn
    {
        set { _autoTextBtn = value; }
    }

    /// <summary>
    /// Reward icons for the current task; destroyed and rebuilt on every FillUIs so refills don't
    /// stack icons.
    /// </summary>
    private GameObject _rewardObj;

    private MeiRiRenWuPage _parent;
    /// <summary>
    /// Looked up from the game object hierarchy on first use and cached for every later call.
    /// </summary>
    private MeiRiRenWuPage Parent
    {
        get { if (_parent == null) { _parent = PageBase.GetParent<MeiRiRenWuPage>(this.gameObject); } return _parent; }
    }

    private int _taskId;
    public int TaskID
    {
        get { return _taskId; }
    }

    /// <summary>
    /// _itemInfo holds the player's progress (num, isAccept, reward) passed to FillUIs; _taskInfo
    /// is the shared definition (Type, Difficulty, Name, Number, QuickGold). Every handler below
    /// reads both.
    /// </summary>
    private cTaskItem _itemInfo;
    private cTask _taskInfo;

    public override void Start2()
    {
        base.Start2();
        // CreateUIs parents most widgets to this background; the quick-finish label goes on the
        // row's own game object.
        _gbBg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_big", null, GBE_Anchor.MiddleCenter);
        CreateUIs(this._gbBg.gameObject);
    }

    private void CreateUIs(GameObject parent)
    {
        // Negative z puts the texts in front of the background.
        float zValue = -1f;

        // 头上的属性
        _type = ComUICtrl.CreatText(parent, new Vector3(-58f, 12.5f, zValue), "RenWuType", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);


        // 画星星
        float originX = -12f;
        // Stars sit 7 units apart from x = -12, so their x positions are -12, -5, 2, 9 and 16.
        float interval = 7f;
        for (int i = 0; i < _stars.Length; ++i)
        {
            _stars[i] = Goblin.CreateSimple(parent.transform, new Vector3(originX + interval * i, 12.4f, -1f), "CardGroupItem/Star", null, GBE_Anchor.MiddleCenter);
            _stars[i].transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }

        // 一键完成
        _autoTextBtn = ComUICtrl.CreatText(this.gameObject, new Vector3(7.167433f, -9.652613f, -1), "KuaiSuWanCheng", MLString.XuanShang_KuaiSuWanCheng, new Color(0.7019608f, 0.61960787f, 0.44313726f), FontSize.SML);
        // Parented to the label, so ChangeBtnState controls its visibility through _autoTextBtn.
        ImageButton imgBtn = ComUICtrl.CreateImageButton(this._autoTextBtn.gameObject, new Vector3(0.367136f, -1.481f, -1f), "HuoDong/kuaisuwancheng_1" , OnButtonQuickFinish, string.Empty);
        // The X scale stretches the texture to the label's width: the label's boundary.x is
        // divided by the texture width converted to local units. For example, a boundary of 20 and
        // a converted width of 10 give a scale of 2.
        imgBtn.transform.localScale = new Vector3(this._autoTextBtn.boundary.x / (imgBtn.texture.SrcTexRect.width / UIManager.ScreenPos2LocalPos), 1f, 1f);

        // 完成度
        _complection = ComUICtrl.CreatText(parent, new Vector3(53f, 12.5f, zValue), "Complection", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);




        // txt
        _content = ComUICtrl.CreatText(parent, new Vector3(-58f, 1, zValue), "Content", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 80f, -1);

        // btn
        _btn = ComUICtrl.CreateTexButton(parent, new Vector3(41f, -7f, -1f), null, MLString.XuanShang_JieShou, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Arrow animation on the main button; ChangeBtnState shows it only in the go-to state.
        _lightMoveEffect = ComUICtrl.CreateTexturesAnimation(_btn.gameObject, new Vector3(7.343727f, 0.1914597f, -1f), "XuanShang/jiantou", 10, 3);

        // Particle effect hung under the main button and started inactive; only the claim-reward
        // state shows it.
        _particleEffect = Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
        _particleEffect.transform.parent = _btn.transform;
        _particleEffect.transform.localPosition = new Vector3(0, 0, -1);
        _particleEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化ui
    /// </summary>
    /// <param name="taskId"></param>
    /// <param name="itemInfo"></param>
    public void FillUIs(int taskId, cTaskItem itemInfo)
    {
        // FillUIs can run before Unity calls Start; calling Start here builds the widgets so the
        // fields below are not null.
        if (m_started == false) Start();
        _taskId = taskId;
        this._itemInfo = itemInfo;
        // With a null itemInfo only _taskId changes, and the row keeps its previous contents.
        if (this._itemInfo != null)
        {
            // The static definition for this id supplies the type, difficulty, name, target count
            // and quick-finish cost.
            _taskInfo = GameDataMng.GameInfo.DailyTask[taskId];

            _type.Text = GetType(_taskInfo.Type);
            // Text colour follows difficulty, through SwitchColor.
            _type.SetColor(SwitchColor(_taskInfo.Difficulty));

            // Difficulty 3 tints stars 0–2 white and stars 3–4 clear. A value of 5 or more shows
            // all five; 0 or less shows none.
            for (int i = 0; i < _stars.Length; i++)
            {
                if (i < _taskInfo.Difficulty)
                {
                    _stars[i].SetCellColor(Color.white);
                }
                else
                {
                    _stars[i].SetCellColor(Color.clear);
                }
            }
            // txt
            _content.Text = _taskInfo.Name;
            // Progress text is built from current num and target Number; DoQuickFinishCallBack
            // rebuilds it the same way.
            _complection.Text = string.Format(MLString.XuanShang_WanChengDu, _itemInfo.num, _taskInfo.Number);

            // Destroy the previous reward icons before creating new ones.
            if (_rewardObj != null)
            {
                GameObject.Destroy(_rewardObj);
            }
            _rewardObj = ComUICtrl.CreateObj(_gbBg.gameObject, new Vector3(-58f, -9.5f, -1f), "RewardObj", false);
            bagRewardExt.GetImg(this._itemInfo.reward, _rewardObj, Vector3.zero);

            // Runs last because it reads both _itemInfo and _taskInfo, which are set above.
            ChangeBtnState();
        }
    }

    /// <summary>
    /// Difficulties 1 to 5 each get their own colour; any other value falls back to white.
    /// </summary>
    private Color SwitchColor(int difficulty)
    {
        switch (difficulty)
        {
            case 1:
                return Color.white;
            case 2:
                return new Color(0.45f, 1f, 0f);
            case 3:
                return new Color(0.3f, 0.75f, 1f);
            case 4:
                return new Color(0.72f, 0.4f, 1f);
            case 5:
                return new Color(1f, 0.68f, 0f);
        }
        return Color.white;
    }

    //更改button显示状态
    private void ChangeBtnState()
    {
        // Vector3 is a struct, so the position is copied here, x is changed per branch, and the
        // copy is written back at the end.
        Vector3 textPos = _btn.spriteText.transform.localPosition;
        // 任务未接受  领取任务按钮
        if (_itemInfo.isAccept == 0)
        {
            // Not accepted: the button accepts the task, and both effects and quick finish stay
            // hidden.
            _btn.Text = MLString.XuanShang_JieShou;
            _btn.ButtonCallBack = OnButtonAccept;
            textPos.x = 0;
            _lightMoveEffect.gameObject.SetActive(false);
            _autoTextBtn.gameObject.SetActive(false);
            _particleEffect.gameObject.SetActive(false);
        }
        else if (_itemInfo.num < _taskInfo.Number)//调转按钮
        {
            // Accepted but num below Number: the button jumps to the task screen. Its text shifts
            // left beside the arrow animation, and quick finish is offered.
            _btn.ButtonCallBack = OnButtonExcute;
            _btn.Text = MLString.XuanShang_TiaoZhuang;
            textPos.x = -6.666641f;
            _lightMoveEffect.gameObject.SetActive(true);
            _autoTextBtn.gameObject.SetActive(true);
            _particleEffect.gameObject.SetActive(false);
        }
        else//领取奖励按钮
        {
            // Accepted with num at or above Number: the button claims the reward, with the
            // particle effect shown.
            _btn.Text = MLString.XuanShang_LingJiang;
            _btn.ButtonCallBack = OnButtonGetReward;
            textPos.x = 0;
            _lightMoveEffect.gameObject.SetActive(false);
            _autoTextBtn.gameObject.SetActive(false);
            _particleEffect.gameObject.SetActive(true);
        }
        _btn.spriteText.transform.localPosition = textPos;
    }

    //获取任务类型
    private string GetType(int typeId)
    {
        // Maps a task type id to its label; unknown ids give an empty string. ROB and ROB_TM share
        // one label.
        switch (typeId)
        {
            case (int)DailyTaskType.PASS_BATTLE://通关
                return MLString.GUAN_KA;
            case (int)DailyTaskType.ROB://抢夺
                return MLString.TAO_FA;
            case (int)DailyTaskType.FRIEND://好友
                return MLString.HAO_YOU;
            case (int)DailyTaskType.RECUIT://招募
                return MLString.ZHAO_MU;
            case (int)DailyTaskType.TRAIN://训练
                return MLString.XUN_LIAN;

            case (int)DailyTaskType.JUEXINGULTRA://绝兴
                return MLString.JUE_XING;

            case (int)DailyTaskType.REDEEM://卡牌回复
                return MLString.DAILY_TASK_HUI_FU;

            case (int)DailyTaskType.TIAO_ZHAN://挑战
                return MLString.TIAOZHAN;

            case (int)DailyTaskType.SHOP://商店
                return MLString.MAINMENU_SHOP;


            case (int)DailyTaskType.SKILL://技能
                return MLString.JI_NENG;

            case (int)DailyTaskType.ARENA://竞技场
                return MLString.JING_JI_CHANG;

            case (int)DailyTaskType.PUGNA_RESULT://竞酒
                return MLString.JING_JIU;
            case (int)DailyTaskType.PUGNA_GROUP://阵型
                return MLString.DAILY_TASK_ZHEN_XING;
            case (int)DailyTaskType.ROB_TM:
                return MLString.TAO_FA;

            // 融炼
            case (int)DailyTaskType.RONGLIAN:
                return MLString.Rong_Lian;

            // 鉴定
            case (int)DailyTaskType.JIANDING:
                return MLString.JIAN_DING;

            // 申请公会
            case (int)DailyTaskType.APPLY_UNION:
                return MLString.Union_ApplyUnion;

            // 申请神殿
            case (int)DailyTaskType.APPLY_TEMPLE:
                return MLString.UnionTemple;

            // 冲锋团事件
            case (int)DailyTaskType.UNION_MISSION:
                return MLString.UnionMission;

            // 运粮任务
            case (int)DailyTaskType.YUNLIANG:
                return MLString.Union_YunLiang;

            // 抢粮任务
            case (int)DailyTaskType.YUNLIANG_QIANGDUO:
                return MLString.Union_YunLiang_QiangDuo;

            // 伏粮任务
            case (int)DailyTaskType.YUNLIANG_FUJI:
                return MLString.Union_YunLiang_FuChou;

            // 公会商店事件
            case (int)DailyTaskType.UNION_SHOP:
                return MLString.UnionShop;
            default:
                return string.Empty;
        }
    }

    // 接受任务
    public void OnButtonAccept()
    {
        // The parent's daily limit is checked first; at or over the limit only a tip appears.
        if (Parent.CompleteTaskNum >= Parent.MaxTaskNum)
        {
            ComUICtrl.CreatePopTip(MLString.DAILY_TASK_NUM_OVER);
            return;
        }

        // The parent's accepted row, if any, decides whether to accept directly or to switch
        // tasks.
        DayTaskItem doingTask = Parent.GetAcceptTask();

        // 如果没接受任务
        if (doingTask == null)
        {
            // Only a "Succeed" result marks the task accepted and refreshes the button; any other
            // result leaves the row unchanged.
            WebRequestHelper.AcceptDailyTaskRequest(_taskId, (reuslt) => {
                if ((string)reuslt["result"] == "Succeed")
                {
                    _itemInfo.isAccept = 1;
                    ChangeBtnState();
                }
            });
        }
        // 接受了任务
        else
        {
            // 存在可以领奖的任务
            if (doingTask.CanAward())
            {
                // While the accepted task still has an unclaimed reward, the player is only told
                // so.
                ComUICtrl.CreatePopTip(MLString.MEI_RI_REN_WU_DESC_2);
            }
            // 切换任务
            else if (doingTask.TaskID != this._taskId)
            {
                // The swap is confirmed by dialog and done by the parent's ChangeTask. If the
                // accepted row is this one, nothing happens.
                ComUICtrl.CreateDialog(this.gameObject, MLString.YES_OR_NO_CHANGE_DOING_TASK, MLString.QUE_DING, () =>
                {
                    Parent.ChangeTask(this);
                }, MLString.QU_XIAO);
            }
        }
    }

    // 一键完成
    public void OnButtonQuickFinish()
    {
        // Too few YuanBao for QuickGold offers the recharge panel instead of finishing.
        if (GameDataMng.UserInfo.YuanBao < _taskInfo.QuickGold)
        {
            ComUICtrl.CreateDialog(this.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.CHONG_ZHI, () =>
                {
                    MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu);
                }, MLString.QU_XIAO);
        }
        else
        {
            // The confirm dialog shows the cost; the server request then ends in
            // DoQuickFinishCallBack.
            ComUICtrl.CreateDialog(this.gameObject, string.Format( MLString.XuanShang_KuaiSuTip, _taskInfo.QuickGold), MLString.QUE_DING, () =>
            {
                WebRequestHelper.FinishedDailyTask(_taskId, DoQuickFinishCallBack);
            });
        }
    }

    void OnButtonGetReward()
    {
        // The waste check runs only when IsFHDev is true and is given the reward's Exp. A true
        // result asks for confirmation first; both paths send the same GetReward request.
        if (GameConfig.IsFHDev() && UserInfoUtils.isWaste(string.Empty, 0, _itemInfo.reward.Exp))
        {
            ComUICtrl.CreateDialog(this.gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, () =>
            {
                WebRequestHelper.GetReward(_taskId, DoRewardCallBack);
            });
        }
        else
        {
            WebRequestHelper.GetReward(_taskId, DoRewardCallBack);
        }
    }

    void DoQuickFinishCallBack(LitJson.JsonData msg)
    {
        // On success, progress is set to the target locally, with no refetch, so ChangeBtnState
        // switches to the claim-reward state.
        if ((string)msg["result"] == "Succeed")
        {
            _itemInfo.num = _taskInfo.Number;
            _complection.Text = string.Format(MLString.XuanShang_WanChengDu, _itemInfo.num, _taskInfo.Number);
            ChangeBtnState();
        }
    }

    public void GiveUpTask(Action acceptTaskAction)
    {
        // The callback does not inspect the result. It marks the task not accepted, refreshes the
        // button, and only then runs acceptTaskAction, so the caller's follow-up waits for the
        // server reply.
        WebRequestHelper.GiveUpTask(_taskId, (result) =>
        {
            _itemInfo.isAccept = 0;
            ChangeBtnState();
            acceptTaskAction();
        });
    }

    void DoRewardCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            // Incremented so the limit check in OnButtonAccept counts this completion.
            Parent.CompleteTaskNum++;

            bagReward br = GameDataMng.JsonToObject<bagReward>(msg["reward"]);
            string tip = bagRewardExt.GetStr(br);

            // 增加红包特判提示
            try
            {
                // The hongBao field is optional. A missing key or non-integer value throws, and
                // the empty catch keeps the base reward tip.
                int hongbaoId = (int)msg["hongBao"];
                OneItemInfo itemInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(hongbaoId, out itemInfo))
                {
                    // Appends the item name with a count of 1 to the tip.
                    tip += " ," + itemInfo.Name + "X1";
                }
            }
            catch
            {
            }

            var pop = PageBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            pop.SetData(tip);
            // The claimed task's row is removed from the parent's list after the tip is shown.
            Parent.DeleteTaskListItem(_taskId);
        }
    }

    #region 任务跳转
    void OnButtonExcute()
    {
        // Each task type opens the screen where that task can be progressed.
        switch (_taskInfo.Type)
        {
            case (int)DailyTaskType.PASS_BATTLE:
                MainMenuMeths.Inst.SetBtnMainNeiZheng();
                break;
            case (int)DailyTaskType.ROB:
                MainMenuMeths.Inst.CreateGeRenZhanPage();
                break;
            case (int)DailyTaskType.FRIEND:
                MainMenuMeths.Inst.SetBtnHaoYouPage();
                break;
            case (int)DailyTaskType.RECUIT:
                MainMenuMeths.Inst.SetBtnMainBazaar();
                break;
            case (int)DailyTaskType.TRAIN:
                MainMenuMeths.Inst.SetBtnMainQiangHua();
                break;
            case (int)DailyTaskType.JUEXINGULTRA:
                MainMenuMeths.Inst.SetBtnMainQiangHua();
                break;
            case (int)DailyTaskType.REDEEM:
                MainMenuMeths.Inst.SetBtnDaoJu(0);
                break;
            case (int)DailyTaskType.TIAO_ZHAN:
                MainMenuMeths.Inst.SetBtnTiaozhan();
                break;

            case (int)DailyTaskType.SHOP:
                MainMenuMeths.Inst.SetShop(0);
                break;
            case (int)DailyTaskType.SKILL:
                MainMenuMeths.Inst.SetBtnCardChuShou();
                break;
            case (int)DailyTaskType.ARENA:
                MainMenuMeths.Inst.GotoArenaCallback();
                break;
            case (int)DailyTaskType.PUGNA_RESULT:

                // Returning from this page reopens MeiRiRenWuPage only when the daily task level
                // check passes.
                JingJiuXiaoGuoPage pejjxgp = PagesRoot.CreatePageAtRoot<JingJiuXiaoGuoPage>();
                pejjxgp.BackCallback = () =>
                {
                    // 检查每日任务开启条件
                    if (!MainMenuMeths.Inst.checkDailyTaskOpenLevel())
                    {
                        return;
                    }

                    PagesRoot.CreatePageAtRoot<MeiRiRenWuPage>();
                };
                break;
            case (int)DailyTaskType.PUGNA_GROUP:
                MainMenuMeths.Inst.SetBtnCardGroup();
                break;
            case (int)DailyTaskType.ROB_TM:
                MainMenuMeths.Inst.CreateGongChengZhanPage();
                break;
            case (int)DailyTaskType.RONGLIAN:
                PagesRoot.CreatePage<RongLianPage>();
                break;
            case (int)DailyTaskType.JIANDING:
                PagesRoot.CreatePage<JianDingPage>();
                break;

            // 加入公会
            case (int)DailyTaskType.APPLY_UNION:
                // Union info is refreshed from the server before it is read. A null union or ID 0
                // means the player is not in a union and is sent to find one; otherwise a tip says
                // they already are.
                WebRequestHelper.UnionGetInfo(0, (content) =>
                {
                    UnionInfo info = GameDataMng.UserInfo.Union;
                    if (info == null || info.ID == 0)
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
                    }
                    else
                    {
                        // 已加入公会
                        ComUICtrl.CreatePopTip(MLString.DailyMis_LinkError_InUnion);
                    }
                });
                break;

            // 去神殿
            case (int)DailyTaskType.APPLY_TEMPLE:
                {
                    CheckUnionMission(() =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.Temple);
                    }, MLString.DailyMis_LinkError_OutUnion);
                }
                break;

            // 去冲锋
            case (int)DailyTaskType.UNION_MISSION:
                {
                    CheckUnionMission(() =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.Affairs);
                    }, MLString.DailyMis_LinkError_OutUnion);
                }
                break;

            // 去运粮
            case (int)DailyTaskType.YUNLIANG:
            // All three YunLiang task types lead to the same panel.
            case (int)DailyTaskType.YUNLIANG_QIANGDUO:
            case (int)DailyTaskType.YUNLIANG_FUJI:
                {
                    CheckUnionMission(() =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
                    }, MLString.DailyMis_LinkError_OutUnion);
                }
                break;

            // 去工会商店
            case (int)DailyTaskType.UNION_SHOP:
                {
                    CheckUnionMission(() =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.Shop);
                    }, MLString.DailyMis_LinkError_OutUnion);
                }
                break;
            default:
                // Any type not listed here trips the debug assert and does nothing else.
                MyDebug.Assert(false, "error");
                break;
        }
    }

    /// <summary>
    /// Refreshes union info, then runs linkAction only if the player belongs to a union (non-null,
    /// ID not 0); otherwise shows tip.
    /// </summary>
    private void CheckUnionMission(Action linkAction, string tip)
    {
        WebRequestHelper.UnionGetInfo(0, (content) =>
        {
            var union = GameDataMng.UserInfo.Union;

            if (union == null || union.ID == 0)
            {
                ComUICtrl.CreatePopTip(tip);
            }
            else
            {
                linkAction();
            }
        });
    }
    #endregion

    /// <summary>
    /// True once progress reaches the target; for example, num 5 with Number 5 returns true.
    /// </summary>
    public bool CanAward()
    {
        return _itemInfo.num >= _taskInfo.Number;
    }

    /// <summary>
    /// Accepted only when isAccept is exactly 1.
    /// </summary>
    public bool IsAccepted()
    {
        return _itemInfo.isAccept == 1;
    }
}
