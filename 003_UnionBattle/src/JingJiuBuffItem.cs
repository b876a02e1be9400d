/*
 * Shows one row of the buff list for a ToastBuffItem passed in through SetData, which must run
 * before Start2 because CreateText and CreateBtn read the item. Update re-evaluates the single
 * button every frame against the active buff in GameDataMng.UserInfo.Toast, the VIP info and the
 * player's balances. It switches the button's text and callback between buying, cancelling and
 * opening the VIP page. Purchase and cancel responses show a tip and call refreshPage, which the
 * owning page supplies. ID 3 is handled apart: its countdown sits in rcrzCountDown, and its button
 * keeps offering purchase while the buff is active.
 */
using UnityEngine;
using LitJson;

public class JingJiuBuffItem : UIListItemContainer
{
    /// <summary>
    /// Update compares toastBuffItem.Type against these values. Type 1 is checked against
    /// UserInfo.ToastAdd and type 2 against UserInfo.YuanBao.
    /// </summary>
    public enum BuffBuyType
    {
        ZUI_JIU_DU = 1,
        YUAN_BAO = 2,
    }

    ToastBuffItem toastBuffItem;

    System.Action refreshPage;

    TexButton buffBtn;
    SpriteText UpdateTimerText;
    Goblin down;
    bool isRotated = false;
    SpriteText rcrzCountDown;
    /// <summary>
    /// Set while a buff other than ID 3 is shown as active. Once the timer drops to 0 or below,
    /// Update sends delToastBuff once and clears the flag.
    /// </summary>
    bool delJinJiuBuff = false;

    public void SetData(ToastBuffItem buffItem, System.Action refreshPage)
    {
        toastBuffItem = buffItem;
        this.refreshPage = refreshPage;
    }

    public override void Start2()
    {
        base.Start2();

        Goblin.CreateSimple(transform, new Vector3(0, 15, 0), "TiaoZhan/shred_up");

        down = Goblin.CreateSimple(transform, new Vector3(0, -15, 0), "TiaoZhan/shred_up");

        CreateText();

        CreateBtn();
    }

    void CreateText()
    {
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(-42, 0, -2), "MainPageInfo/ico_" + toastBuffItem.ID.ToString());

        float scaleX = 48;
        float maxWidth = 50;

        // Vietnamese and Thai get narrower text widths. ID 3's text, built from JingjiuXiaoguo2,
        // uses maxWidth, and the other IDs use scaleX.
        if (GameConfig.Language == LanguageType.VN) scaleX = 47;

        if (GameConfig.Language == LanguageType.TH)
        {
            scaleX = 43;
            maxWidth = 42;
        }


        if (toastBuffItem.ID == 3)
        {
            ComUICtrl.CreatText(this.gameObject, new Vector3(-5.8f, 0, 0), "toastBuffItemAttr", string.Format(MLString.JingjiuXiaoguo2, toastBuffItem.Attr, toastBuffItem.Time), Color.white,
                FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, maxWidth, -1f);

            rcrzCountDown = ComUICtrl.CreatText(this.gameObject, new Vector3(-43.17145f, -7.605713f, -3f), "toastBuffCountDown", string.Empty, Color.white,
                FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 48f);

        }
        else
        {
            ComUICtrl.CreatText(this.gameObject, new Vector3(-5.8f, 0, 0), "toastBuffItemAttr", string.Format(MLString.JingjiuXiaoguo1, toastBuffItem.Attr, toastBuffItem.Time), Color.white,
                FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, scaleX);
        }
    }

    void CreateBtn()
    {
        int fontSize = 40;

        if (GameConfig.Language == LanguageType.VN) fontSize = 29;

        buffBtn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(38, 0, 0), null, string.Empty, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, fontSize, false, 1f, -1.5f);

        if (GameConfig.Language == LanguageType.TH)
        {
            buffBtn.spriteText.st.SetLineSpacing(0.7f);
            buffBtn.spriteText.st1.SetLineSpacing(0.7f);

            buffBtn.spriteText.transform.localScale = new Vector3(0.9f, 0.7f, 1);
        }

        // Languages other than English and Thai enlarge the label to 1.1. Thai instead gets its
        // own 0.9 by 0.7 scale and tighter line spacing.
        if(GameConfig.Language != LanguageType.EN && GameConfig.Language != LanguageType.TH) buffBtn.spriteText.transform.localScale = new Vector3(1.1f, 1.1f, 1);

        UpdateTimerText = ComUICtrl.CreatText(buffBtn.gameObject, new Vector3(0, 2.8f, 0), "UpdateTimerText", string.Empty, Color.white);
    }

    void Update()
    {
        // The lower strip uses the same sprite as the upper one. Turning it 180 degrees once, on
        // the first frame, makes it face the other way.
        if (!isRotated)
        {
            isRotated = true;

            down.transform.Rotate(0, 0, 180);
        }

        // Active branch: this row's ID matches the running buff and its timer is positive.
        if (toastBuffItem.ID == GameDataMng.UserInfo.Toast.ID && GameDataMng.UserInfo.Toast.UpdateTimer > 0)
        {
            string str = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.Toast.UpdateTimer);

            if (toastBuffItem.ID == 3)
            {
                // UpdateTimer is cast to int, so a timer of 0.5 passes the outer check but shows
                // an empty countdown.
                if ((int)GameDataMng.UserInfo.Toast.UpdateTimer != 0)
                {
                    rcrzCountDown.Text = str;
                }
                else
                {
                    rcrzCountDown.Text = string.Empty;
                }

                string type = (toastBuffItem.Type == 1) ? MLString.X_DIAN_ZUI_JIU_DU : MLString.X_YUAN_BAO;
                buffBtn.Text = string.Format(type, toastBuffItem.Toast);

                buffBtn.ButtonCallBack = DoBuff;
            }
            else
            {
                // For other active buffs the button becomes a cancel control showing the remaining
                // time, and delJinJiuBuff is marked so the expiry gets sent.
                buffBtn.Text = str + "\n" + MLString.QU_XIAO;

                buffBtn.ButtonCallBack = CreatePopWin;

                delJinJiuBuff = true;
            }
        }
        else
        {
            VipInfo info = GameDataMng.UserInfo.getVipInfo(false);

            // Unless VIP is disabled, ID 3 needs EnableRuchiRuzui; without it, the button opens
            // the VIP page.
            if (toastBuffItem.ID == 3 && info.EnableRuchiRuzui != 1 && !GameConfig.DisableVIP())
            {
                int vipLv = GameInfoHelp.getRuchiRuzuiVipLevel();
                buffBtn.Text = string.Format(MLString.HuoquVIP, vipLv);
                buffBtn.ButtonCallBack = delegate(){ MainMenuMeths.Inst.SetBtnVipPage(false); };
            }
            else
            {
                // Disabling the button leaves its previous ButtonCallBack in place. A type 1 buff
                // costing 30 with ToastAdd at 20 is disabled; with ToastAdd at 30 it is enabled
                // and calls DoBuff.
                if (toastBuffItem.Type == 1 && GameDataMng.UserInfo.ToastAdd < toastBuffItem.Toast) buffBtn.controlIsEnabled = false;
                else if (toastBuffItem.Type == 2 && GameDataMng.UserInfo.YuanBao < toastBuffItem.Toast) buffBtn.controlIsEnabled = false;
                else
                {
                    buffBtn.controlIsEnabled = true;
                    buffBtn.ButtonCallBack = DoBuff;
                }

                UpdateTimerText.Text = string.Empty;

                string type = (toastBuffItem.Type == 1) ? MLString.X_DIAN_ZUI_JIU_DU : MLString.X_YUAN_BAO;

                buffBtn.Text = string.Format(type, toastBuffItem.Toast);
            }
        }

        if (GameDataMng.UserInfo.Toast.UpdateTimer <= 0 && delJinJiuBuff == true)
        {
            new WebRequest("userFriendBuff", "delToastBuff", DoCancelCallBack, new string[] { });
            delJinJiuBuff = false;
        }
    }

    void DoBuff()
    {
        System.Action doBuffAction = delegate ()
        {
            WebRequestHelper.JingjiuBuffer(toastBuffItem.ID, DobuffCallBack);
        };

        // Buying a buff other than ID 3 while any buff timer runs first asks for confirmation with
        // JingJiu_ChongTu. ID 3, or a purchase with no running buff, sends the request directly.
        if (GameDataMng.UserInfo.Toast.UpdateTimer > 0 && toastBuffItem.ID != 3)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.JingJiu_ChongTu, MLString.QUE_DING, doBuffAction, MLString.QU_XIAO);
        }
        else
        {
            doBuffAction();
        }
    }

    void CreatePopWin()
    {
        //弹出Dialog
        ComUICtrl.CreateDialog(this.gameObject, MLString.NI_QUE_DING_YAO_QU_XIAO_JING_JIU, MLString.QUE_DING, CancelDoBuff, MLString.QU_XIAO);
    }

    void CancelDoBuff()
    {
        WebRequestHelper.CanelJingjiuBuff(toastBuffItem.ID, DoCancelCallBack);
    }

    void DobuffCallBack(JsonData msg)
    {
        string txt = MLString.CHENG_GONG;

        // IDs 1 to 3 put the attribute percentage and the duration in the tip; any other ID shows
        // only CHENG_GONG.
        if (toastBuffItem.ID == 1)
        {
            txt = MLString.KA_ZU_ZONG_SHU_XING + " + " + toastBuffItem.Attr + "%," + string.Format(MLString.CHI_XU , toastBuffItem.Time);
        }
        else if (toastBuffItem.ID == 2)
        {
            txt = MLString.KA_ZU_ZONG_SHU_XING + " + " + toastBuffItem.Attr + "%," + string.Format(MLString.CHI_XU, toastBuffItem.Time);
        }
        else if (toastBuffItem.ID == 3)
        {
            txt = MLString.KA_ZU_ZONG_SHU_XING + " + " + toastBuffItem.Attr + "%," + string.Format(MLString.CHI_XU, toastBuffItem.Time);
        }

        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
        tip.SetData(txt, 2.5f);

        // refreshPage comes from the owning page, which rebuilds its list, so this row is replaced
        // after the tip appears.
        refreshPage();
    }

    void DoCancelCallBack(JsonData msg)
    {
        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
        tip.SetData(MLString.NIN_DE_ZHUANG_TAI_YI, 2.5f);
        refreshPage();
    }
}
