/*
 * Builds the union-creation panel and sends the create request. Start lays out a framed panel with
 * title and description texts, a name field, a sign field and two pay buttons whose labels show
 * the YuanBao and YinLiang costs from GameDataMng.GameInfo.UnionConfig. Either button calls
 * createUnion with its PayType. createUnion checks the name and the player's balance before
 * calling WebRequestHelper.CreateUnion. createUnionCallback then turns the reply's ErrorType into
 * a tip, a dialog or a move to the union screen.
 */
using UnityEngine;

internal class UnionCreatePage : UnionPageBase
{
    private SingleLineField textFieldName;
    private SingleLineField textFieldSign;

    public override void BackCallback()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    public override bool IsHelpBtnActive
    {
        get
        {
            return false;
        }
    }

    public override void Start()
    {
        base.Start();
        Goblin gobj = Goblin.CreateSimple(transform, new Vector3(0, 10, -1), "CommonBg/gonggongkuang_2", null, GBE_Anchor.MiddleCenter);
        float zValue = -1f;
        ComUICtrl.CreatText(gobj.gameObject, new Vector3(0, 65, zValue), "Title", MLString.UnionCreate_Title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gobj.gameObject, new Vector3(0, 45, zValue), "Descr1", MLString.UnionCreate_Descr1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gobj.gameObject, new Vector3(0, 25, zValue), "Descr2", MLString.COMMON_YELLOW+MLString.UnionCreate_Descr2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreateAsyncTextureSprite(gobj.gameObject, new Vector3(0, -20 + 18.58571f, zValue), "CommonBg/createUnionLine", null);
        ComUICtrl.CreatText(gobj.gameObject, new Vector3(0, -12, zValue), "SignEditTip", MLString.COMMON_YELLOW + MLString.UnionCreate_SignEditTip1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        this.textFieldName = ComUICtrl.CreateComponent<SingleLineField>(gobj.transform, new Vector3(0f, 12, -1f));
        this.textFieldName.TipText = MLString.UnionCreate_TipText;
        // Names are capped at 10 characters and the sign field below at 40, and both fields are
        // 524 wide.
        this.textFieldName.MaxLength = 10;
        this.textFieldName.Width = 524f;
        this.textFieldSign = ComUICtrl.CreateComponent<SingleLineField>(gobj.transform, new Vector3(0f, -25, -1f));
        this.textFieldSign.TipText = MLString.UnionEdit_Sign_Tip;
        this.textFieldSign.MaxLength = 40;
        this.textFieldSign.Width = 524f;
        float _yPos = -60f;
        // VN and TH pass 36 instead of 30 as the YinLiang button's last numeric argument, while
        // the YuanBao button always passes 30.
        int yinliangSpacing = 30;
        if (GameConfig.Language == LanguageType.VN || GameConfig.Language == LanguageType.TH)
        {
            yinliangSpacing = 36;
        }
        TexButton bntYuanbao = ComUICtrl.CreateTexButton(gobj.gameObject, new Vector3(-30, _yPos, zValue), () =>
        {
            createUnion(PayType.YuanBao);
        },
        string.Format(MLString.UnionCreate_YuanBao, GameDataMng.GameInfo.UnionConfig.YuanBaoCost),
        "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine, FontSize.None, 30, false);
        TexButton btnYinliang = ComUICtrl.CreateTexButton(gobj.gameObject, new Vector3(30, _yPos, zValue), () =>
        {
            createUnion(PayType.YinLiang);
        },
        string.Format(MLString.UnionCreate_YinLiang, GameDataMng.GameInfo.UnionConfig.YinLiangCost),
        "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine, FontSize.None, yinliangSpacing, false);
        // For TH, both text layers (st and st1) of both pay buttons get 0.7 line spacing, which
        // can only be set once the buttons exist.
        if (GameConfig.Language == LanguageType.TH)
        {
            bntYuanbao.spriteText.st.SetLineSpacing(0.7f);
            bntYuanbao.spriteText.st1.SetLineSpacing(0.7f);
            btnYinliang.spriteText.st.SetLineSpacing(0.7f);
            btnYinliang.spriteText.st1.SetLineSpacing(0.7f);
        }
    }

    /// <summary>
    /// Validation runs in order and stops at the first failure with a pop tip: first an empty name,
    /// then too little of the chosen currency. For example, with YuanBaoCost 100 and
    /// UserInfo.YuanBao 80, the YuanBao button only shows CaiShen_YuanBaoBuZu and sends nothing.
    /// YinLiang is checked against UserInfo.Gold.
    /// </summary>
    private void createUnion(PayType payType)
    {
        if (string.IsNullOrEmpty(textFieldName.ValidateText))
        {
            ComUICtrl.CreatePopTip(MLString.UnionCreate_Empty);
            return;
        }
        if (payType == PayType.YuanBao)
        {
            if (GameDataMng.UserInfo.YuanBao < GameDataMng.GameInfo.UnionConfig.YuanBaoCost)
            {
                ComUICtrl.CreatePopTip(MLString.CaiShen_YuanBaoBuZu);
                return;
            }
        }
        else if (payType == PayType.YinLiang)
        {
            if (GameDataMng.UserInfo.Gold < GameDataMng.GameInfo.UnionConfig.YinLiangCost)
            {
                ComUICtrl.CreatePopTip(MLString.YIN_LIANG_BU_ZU);
                return;
            }
        }
        // The sign is optional. When its ValidateText is empty, string.Empty is sent as the sign
        // in place of the field's Text.
        if (string.IsNullOrEmpty(textFieldSign.ValidateText))
        {
            WebRequestHelper.CreateUnion(payType, this.textFieldName.Text, string.Empty, createUnionCallback);
        }
        else
        {
        WebRequestHelper.CreateUnion(payType, this.textFieldName.Text, this.textFieldSign.Text, createUnionCallback);
        }
    }

    /// <summary>
    /// ErrorType is read as a string and parsed. A value of 1 shows the UnionCreate_Repeat tip, and
    /// 2 opens a dialog whose confirm button calls gotoUnion. A reply with no ErrorType key makes
    /// the lookup throw KeyNotFoundException, and that catch is the path that moves to the union
    /// screen. Any other value, including text that fails to parse (errorType then stays 0),
    /// returns with no visible change.
    /// </summary>
    private void createUnionCallback(LitJson.JsonData data)
    {
        int errorType = 0;
        try
        {
            int.TryParse((string)data["ErrorType"], out errorType);
            if (errorType == 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionCreate_Repeat, 2.5f);
                return;
            }
            if (errorType == 2)
            {
                ComUICtrl.CreateDialog(this.gameObject, MLString.UnionCreate_Already, MLString.QUE_DING, new System.Action(MainMenuMeths.Inst.gotoUnion), null, (System.Action)null, -501, false, string.Empty, false);
                return;
            }
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            MainMenuMeths.Inst.gotoUnion();
        }
    }
}
