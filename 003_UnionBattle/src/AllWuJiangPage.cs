/*
 * Shows the player's whole card list in a scroll list, with a card count label and a button that
 * buys more card slots for YuanBao. Start builds the label and the button, reads the current
 * expansion price with getCost, then calls expandCallback with null so the button text and count
 * are set without the success tip. ExpandBtnCallback takes one of three paths: a max-reached tip
 * when the price is zero or less, a recharge dialog when YuanBao is short, or a confirm dialog
 * that sends the addCardMax request. That request's reply re-enters expandCallback, which reads
 * the price again and refreshes the button and count.
 */
using LitJson;
using System;
using UnityEngine;

internal class AllWuJiangPage : WuJiangListPageBase<WuJiangNodeProxyBase>
{
    public MyPanelBase LastPage;
    /// <summary>
    /// Price of the next slot expansion as read by getCost; zero or less means no further expansion
    /// is configured.
    /// </summary>
    private int expandCost;
    private SpriteText wuJiangNum;
    private TexButton expandBtn;

    public AllWuJiangPage()
    {
    }

    private void ExpandBtnCallback()
    {
        int addCardMaxCount = GameDataMng.UserInfo.AddCardMaxCount;
        // Tip added to both dialogs: the first-expansion text while fewer than 1 expansion is
        // done, otherwise the next-expansion text formatted with the count, for example 2.
        string str = !(addCardMaxCount >= 1) ? ("\n" + MLString.CardBagExpandFirstTip) : ("\n" + string.Format(MLString.CardBagExpandNextTip, addCardMaxCount));
        if (this.expandCost <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.KaBaoKuoChong_MAX);
        }
        else if (GameDataMng.UserInfo.YuanBao < this.expandCost)
        {
            ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.KuoChongkaBao_BuZu, this.expandCost) + str, MLString.CHONG_ZHI, () => MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing), MLString.QU_XIAO, null, -501f, false, string.Empty, false);
        }
        else
        {
            ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.KuoChongKaBao_Tip, this.expandCost) + str, MLString.QUE_DING, () => new WebRequest("userCard", "addCardMax", new Action<JsonData>(this.expandCallback), new string[0]), MLString.QU_XIAO, null, -501f, false, string.Empty, false);
        }
    }

    /// <summary>
    /// Start also calls this with null, so the success tip only appears for a real server reply.
    /// </summary>
    private void expandCallback(JsonData msg)
    {
        this.getCost();
        // Once no price remains, the button loses its price text and is grayed.
        if (this.expandCost > 0)
        {
            this.expandBtn.Text = string.Format(MLString.KuoChong_KaBao, this.expandCost);
        }
        else
        {
            this.expandBtn.Text = MLString.KuoChong;
            this.expandBtn.SetGray();
        }
        if (msg != null)
        {
            ComUICtrl.CreatePopTip(MLString.KaBaoKuoChong_Success);
        }
        this.wuJiangNum.Text = string.Format(MLString.WuJiangShu, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum);
    }

    private void getCost()
    {
        // Reset first so a missing config leaves 0, which the rest of the page treats as fully
        // expanded.
        this.expandCost = 0;
        if (GameDataMng.GameInfo.addCardMaxConfig != null)
        {
            // Keyed by the number of expansions already made: after 2 expansions the price is the
            // value stored at key 2.
            GameDataMng.GameInfo.addCardMaxConfig.TryGetValue(GameDataMng.UserInfo.AddCardMaxCount, out this.expandCost);
        }
    }

    protected override void FanHuiCallback()
    {
        // Without a LastPage this returns to the main home; otherwise it refreshes player data
        // from the server and destroys only this page.
        if (this.LastPage == null)
        {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        }
        else
        {
            cMainPlayerInfo.Inst.GetServerData();
            this.DestroySelf();
        }
    }

    protected override WuJiangNodeProxyBase CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        return WuJiangNodeProxyBase.CreateItem(cardInfo, ref imp);
    }

    protected override UIEffectList CreateScrollList()
    {
        return this.CreateScrollEffectList<UIEffectList>(73.69292f, (float) (this.BG_Botton_Y / UIManager.ScreenPos2LocalPos), "ScrollList", 405f, true, 1.2f);
    }

    public override void Start()
    {
        base.Start();
        this.wuJiangNum = ComUICtrl.CreatText(base.gameObject, new Vector3(-60.87441f, 81.96989f, -200f), "CardNum", string.Format(MLString.WuJiangShu, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // getCost must run before expandCallback(null), because that call reads expandCost to
        // choose the button text.
        this.getCost();
        this.expandBtn = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(43.18168f, 81f, -200f), this.ExpandBtnCallback, MLString.KuoChong, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        this.expandCallback(null);
        this.CreateList(true);
        this.ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    protected override string RightText
    {
        get
        {
            return MLString.FAN_HUI;
        }
    }

    protected override string Title
    {
        get
        {
            return MLString.WU_JIANG_YI_LAN;
        }
    }
}
