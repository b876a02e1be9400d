/*
 * Runs a timed YuanBao draw panel. Start sets a countdown from the end time of activity notice 55,
 * builds the UI through CreateUI, CreateGunLun and FullfillUI, then attaches a marquee to the text
 * box. FullfillUI refreshes the counts, greys or enables the button and rewires its click handler.
 * A valid click disables the button and calls AwardCaiShen. The returned amount drives the
 * number-roll effect, and when that finishes a BaoXiang popup appears. Closing the popup re-runs
 * FullfillUI with the shared config and fires ExtraAction. Update keeps an optional tab tip
 * counting down and greys the button once time runs out.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Debug = UnityEngine.Debug;

internal class CaiShenPanel
    : MyPanelBase
{
    /// <summary>
    /// Optional callback, run after the reward popup closes and the panel has refreshed. It is
    /// null-checked before the call.
    /// </summary>
    public Action ExtraAction;
    
    public Dictionary<int, string> Message;
    
    /// <summary>
    /// Set from outside the panel. When present, Update rewrites it every frame with the remaining
    /// time.
    /// </summary>
    public SpriteText TabTip;
    
    /// <summary>
    /// Seconds is set once in Start from the notice end time. A value of 0 or less is treated
    /// everywhere in this class as "activity over".
    /// </summary>
    private readonly CountdownTimer _timer = new CountdownTimer();
    
    /// <summary>
    /// Captured when the panel is constructed and used for the first fill and the marquee. After a
    /// draw, FullfillUI re-reads GameDataMng.UserInfo.CaiShenConfig instead of this field.
    /// </summary>
    private CaiShenData _caiShenData = GameDataMng.UserInfo.CaiShenConfig;
    
    private TexButton _btn;
    
    private Goblin _textKuang;
    
    private SpriteText _yuanbaocount;
    
    private SpriteText _shenyucount;
    
    private SpriteText _jzMiddleText;
    
    private NumScrollEffect2 _nse;
    
    private ChangeImageButton _btnChange;
    
    /// <summary>
    /// Makes Update call SetGray only once after expiry instead of on every frame.
    /// </summary>
    private bool _mSetGray = false;
    
    private bool _scrollI;
    
    private int _nowItem;

    /// <summary>
    /// Returns -1 when there is no config. It returns 0 as soon as any notice with ID 55 has an
    /// ETime earlier than CurrentTime, and otherwise returns LessNum. If no notice 55 exists at
    /// all, the result is simply LessNum.
    /// </summary>
    public static int CheckClickNum()
    {
        CaiShenData caiShenConfig = GameDataMng.UserInfo.CaiShenConfig;
        if (caiShenConfig == null)
        {
            return -1;
        }
        
        foreach (KeyValuePair<int, Activity.NoticeInfo> info in GameDataMng.UserInfo.Activity.Notice)
        {
            if (info.Value.ID == 55 && info.Value.ETime < GameDataMng.UserInfo.CurrentTime)
            {
                return 0;
            }
        }
        
        return caiShenConfig.LessNum;
    }
    
    public override void Start()
    {
        base.Start();
        // Uses the first notice with ID 55. For example, ETime 1000 and CurrentTime 400 give 600
        // seconds. Later notices with the same ID are ignored because of the break.
        foreach (KeyValuePair<int, Activity.NoticeInfo> info in GameDataMng.UserInfo.Activity.Notice)
        {
            if (info.Value.ID == 55)
            {
                this._timer.Seconds = (float)(info.Value.ETime - GameDataMng.UserInfo.CurrentTime);
                break;
            }
        }

        // CreateUI must run before the marquee is added, because it assigns _textKuang, the
        // marquee's parent.
        this.CreateUI();
        
        ComUICtrl.CreateComponent<CaiShenMarqueeEffect>(
            this._textKuang.transform,
            Vector3.back
            ).Message = this._caiShenData.Message;
    }
    
    private void CreateUI()
    {
        Goblin mFrame = Goblin.CreateSimple(base.transform, new Vector3(0, -1.599457f, 10), "JiangLi/caishen_bg", null, GBE_Anchor.MiddleCenter);
        mFrame.transform.localScale = new Vector3(1, 1.037501f, 1);
        // The hole rectangle corners are converted from image pixels to local space against the
        // same 640x628 image rect passed as the size.
        ComUICtrl.DigSizeHole(
            mFrame.gameObject,
            "JiangLi/caishen_bg",
            new Vector3(0, 0, -7),
            new Rect(0, 0, 640, 628),
            ComUICtrl.XYPicToLocal(new Vector2(-10, 10), new Rect(0, 0, 640, 628)),
            ComUICtrl.XYPicToLocal(new Vector2(500, 355), new Rect(0, 0, 640, 628))
            ); //挖洞
        
        Goblin.CreateSimple(base.transform, new Vector3(0, 52.94019f), "JiangLi/caishen_title", null, GBE_Anchor.MiddleCenter); //标题
        
        float position_x;
        float position_y;
        float position_y1;
        // Thai text gets a wider text box and different heights for the tip and remaining-count
        // lines, plus tighter line spacing below.
        if (GameConfig.Language == LanguageType.TH)
        {
            position_x = 83f;
            position_y = 30.289f;
            position_y1 = 23.7793f;
        }
        else
        {
            position_x = 78f;
            position_y = 32.0917f;
            position_y1 = 24.37814f;
        }

        var spriteText1 = ComUICtrl.CreatText(base.gameObject,
            new Vector3(0, position_y, -30),
            "tishi",
            MLString.COMMON_RED + MLString.JiangLi_CaiShen_Content,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Middle,
            position_x,
            0f, true); //提示
        
        if (GameConfig.Language == LanguageType.TH)
        {
            spriteText1.SetLineSpacing(0.45f);
        }
        else
        {
            spriteText1.SetLineSpacing(1f);
        }

        GameObject buttonMiddle = ComUICtrl.CreateObj(base.gameObject, new Vector3(0, 8.893921f), "body", false);
        Goblin.Create(buttonMiddle.transform, "Body", default, gbd_JiangLi.YaoJiangJi); //中间
        this._textKuang = Goblin.CreateSimple(
            this.transform, gbd_JiangLi.Kuang, new Rect(0, 0, 600, 134), "Kuang");
        // Placed by world position rather than local position, unlike the other elements, which
        // are placed by offsets from the panel.
        this._textKuang.transform.position = new Vector3(0, -53.91944f);
        // The placeholder is filled with an empty string because the amount is drawn separately,
        // by the YuanBao icon and _yuanbaocount to its right.
        ComUICtrl.CreatText(base.gameObject,
                            new Vector3(20.21142f, -35.55493f, -30),
                            "Current",
                            string.Format(MLString.JiangLi_CaiShen_DangQianYuanBao, string.Empty),
                            Color.white,
                            FontSize.SML,
                            SpriteText.Anchor_Pos.Middle_Right,
                            SpriteText.Alignment_Type.Left,
                            100.0f,
                            0.0f, true); //当前元宝
        Goblin crabQuan = Goblin.CreateSimple(
            this.transform, new Vector3(24.56406f, -35.55493f, -1), "DaoJu/YuanBao", null, GBE_Anchor.MiddleCenter);
        crabQuan.transform.localScale = new Vector3(0.4f, 0.4f, 0);
        this._yuanbaocount = ComUICtrl.CreatText(base.gameObject,
            new Vector3(29.86087f, -35.55493f, -30),
            "CurrentValue",
            GameDataMng.UserInfo.YuanBao.ToString(),
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Left_Center,
            SpriteText.Alignment_Type.Left,
            100.0f,
            0.0f, true); //当前拥有量
        // Starts at a count of 0. FullfillUI overwrites this text straight away, either with
        // LessNum or with the no-chance message.
        this._shenyucount = ComUICtrl.CreatText(base.gameObject,
            new Vector3(5.483627E-06f, position_y1, -30),
            "shenyu",
            string.Format(MLString.JiangLi_CaiShen_ShenYuCiShu, 0),
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,
            100f,
            0f, true); //剩余次数

        ComUICtrl.CreatText(base.gameObject,
            new Vector3(-25.31643f, -35.55493f, -30),
            "xu",
            MLString.JiangLi_CaiShen_Need,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left,
            100f,
            0f, true); //需
        Goblin huanCrabQuan = Goblin.CreateSimple(
            this.transform, new Vector3(-19.97134f, -35.55493f, -1), "DaoJu/YuanBao", null, GBE_Anchor.MiddleCenter);
        huanCrabQuan.transform.localScale = new Vector3(0.4f, 0.4f, 0);
        // Left empty here. FullfillUI fills it with the required amount (caiShenData.Reward), or
        // with "0" when no chances remain.
        this._jzMiddleText = ComUICtrl.CreatText(base.gameObject,
            new Vector3(-14.48619f, -35.55493f, -30),
            "shenyu",
            string.Empty,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Left_Center,
            SpriteText.Alignment_Type.Left,
            100f,
            0f, true);
        this.CreateGunLun();

        // FullfillUI needs _btn and _btnChange, which CreateGunLun has just created, so this call
        // has to come last.
        this.FullfillUI(this._caiShenData);
    }
    
    private void CreateGunLun()
    {
        Goblin shuZiKuang = Goblin.CreateSimple(base.transform, new Vector3(0, 5.624557f, 9), "JiangLi/shuzikuang", null, GBE_Anchor.MiddleCenter); //数字框
        ComUICtrl.DigSizeHole(shuZiKuang.gameObject,
                              "JiangLi/shuzikuang",
                              new Vector3(0, 0, -5),
                              new Rect(0, 0, 484, 125),
                              ComUICtrl.XYPicToLocal(new Vector2(-10, 10), new Rect(0, 0, 484, 125)),
                              ComUICtrl.XYPicToLocal(new Vector2(500, 114), new Rect(0, 0, 484, 125)),
                              true); //挖洞
        // The roller shows numStart until a draw result sets numEnd and start. finishCallBack is
        // invoked when it settles.
        this._nse = ComUICtrl.CreateComponent<NumScrollEffect2>(shuZiKuang.transform, new Vector3(39.5948f, 0f, -1));
        this._nse.numStart = 12345;
        this._nse.timeOnce = 0.1f;
        this._nse.NumDistance = 2.086481f;
        this._btn = ComUICtrl.CreateTexButton(
            base.gameObject,
            new Vector3(0, -21.401f, -50),
            null,
            MLString.JiangLi_CaiShen_Button,
            "JiangLi/caishen_botton",
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Middle,
            FontSize.None);
        
        if (GameConfig.Language == LanguageType.TH)
        {
            this._btn.spriteText.st.SetLineSpacing(0.93f);
            this._btn.spriteText.st1.SetLineSpacing(0.93f);
        }
        //兑换
        this._btnChange = this._btn.gameObject.AddComponent<ChangeImageButton>();
        // Adds the image-change animation to the button. FullfillUI turns it on or off together
        // with the button's grey state.
        this._btnChange.SetFucUpdate(
            () => { return 1; }, 0.4f, 5); //渐变
    }
    
    private void FullfillUI(CaiShenData caiShenData)
    {
        this._yuanbaocount.Text = GameDataMng.UserInfo.YuanBao.ToString();
        this._shenyucount.Text = string.Format(MLString.JiangLi_CaiShen_ShenYuCiShu, caiShenData.LessNum);
        // With no chances left, the cost reads "0" and the remaining-count line is replaced by the
        // no-chance message.
        if (caiShenData.LessNum == 0)
        {
            this._jzMiddleText.Text = '0'.ToString();
            this._shenyucount.Text = MLString.JiangLi_CaiShen_NoChance;
        }
        else
        {
            this._jzMiddleText.Text = caiShenData.Reward.ToString();
        }

        // Greys the button if any one of three conditions holds: time is up, the player has less
        // YuanBao than the reward, or no chances remain. For example, YuanBao 50 and Reward 100
        // gives a grey button.
        if (this._timer.Seconds <= 0f || GameDataMng.UserInfo.YuanBao < caiShenData.Reward || caiShenData.LessNum == 0)
        {
            this._btnChange.stopChange();
            this._btn.SetGray();
        }
        else
        {
            this._btnChange.StartChange();
            this._btn.SetCommon();
        }

        // The handler is reassigned on every FullfillUI call and captures that call's caiShenData.
        // Its checks follow the same order as the grey test above, each showing its own message.
        this._btn.ButtonCallBack = () =>
        {
            if (this._timer.Seconds <= 0f)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.HuoDong_JieShu, 2.5f);
                return;
            }
            
            if (GameDataMng.UserInfo.YuanBao < caiShenData.Reward)
            {
                ComUICtrl.CreateDialog(this.gameObject,
                                       MLString.YUAN_BAO_BU_ZU_GOU_MAI,
                                       MLString.CHONG_ZHI,
                                       () => { MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing); });
                return;
            }
            
            if (caiShenData.LessNum == 0)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.CaiShen_CiShuBuZu, 2.5f);
                return;
            }
            
            // The button is greyed and its handler cleared before the request, so further clicks
            // do nothing during the request and the roll. It only comes back when FullfillUI runs
            // again after the popup closes.
            this._btnChange.stopChange();
            this._btn.SetGray();
            this._btn.ButtonCallBack = null;
            WebRequestHelper.AwardCaiShen(awardMsg =>
                                          {
                                              // The won amount is read from the response's
                                              // "Reward" field and becomes the roller's target
                                              // number.
                                              int reward = (int)awardMsg["Reward"];
                                              Debug.Log("reward:" + reward);
                                              this._nse.numEnd = reward;
                                              this._nse.start = true;
                                              // The popup is deferred until the roll animation
                                              // finishes, so the player sees the final number
                                              // before the reward box.
                                              this._nse.finishCallBack = () =>
                                                                         {
                                                                             // The popup shows a bagReward that carries only the
                                                                             // YuanBao amount just won.
                                                                             bagReward rw = new bagReward { YuanBao = reward };
                                                                             MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -37))
                                                                                        .SetData(rw, () =>
                                                                                                     {
                                                                                                         // Re-reads the shared config rather than the
                                                                                                         // captured one, so the counts reflect whatever state
                                                                                                         // GameDataMng now holds after the award.
                                                                                                         this.FullfillUI(GameDataMng.UserInfo.CaiShenConfig);
                                                                                                         if (this.ExtraAction != null)
                                                                                                         {
                                                                                                             this.ExtraAction();
                                                                                                         }
                                                                                                     });
                                                                         };
                                          });
            //刷新页面
        };
    }

    protected override void Update()
    {
        base.Update();

        if (this.TabTip != null)
        {
            // Mathf.Max clamps negative seconds to 0, so after expiry the tip keeps showing zero
            // time instead of a negative value.
            this.TabTip.Text = $"{MLString.COMMON_RED}{string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C((int)Mathf.Max((int)this._timer.Seconds, 0)))}";
        }

        if (this._timer.Seconds <= 0f)
        {
            if (!this._mSetGray)
            {
                this._mSetGray = true;
                this._btn.SetGray();
            }
        }
    }
}
