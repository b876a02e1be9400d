/*
 * Base for the lack-of-resource panels. Subclasses call Start, then createFrame, which builds the
 * dimmed backdrop, the frame and the top, middle and bottom areas along with their text fields and
 * return button. Subclasses then fill in those fields. destroyPage is the single close path: it
 * first runs the action stored by setData, then destroys the panel.
 */
using System;
using UnityEngine;

internal abstract class LackTipPanel : MyPanelBase
{
    public int mItemID;//需要的物品id.

    public Goblin mFrameBg;

    public GameObject mTopInfoObj;//上方提示信息.
    public GameObject mMidInfoObj;//中间物品信息.
    public GameObject mBottomInfoObj;//下方友情提示.

    public SpriteText mTitleText;//标题文本
    public SpriteText mLackInfo;//缺少提示信息.
    public SpriteText mItemCount;//当前物品信息.
    public SpriteText mItemDesc;//物品描述信息.
    public SpriteText mAdvice;//友情提示换行是中文符号.
    public TexButton mReturnBtn;//返回键.

    /// <summary>
    /// This shared row height is used by the return button here and by the subclasses' extra bottom
    /// buttons.
    /// </summary>
    public float mBottomBtn_Y = -52f;
    public Vector3 mMidObjBtnPos = new Vector3(37.02f, -10.121f, -2f);
    public Vector3 mBottomObjBtnPos = new Vector3(37.08f, -4.6554f, -3f);
    /// <summary>
    /// Runs once on close through destroyPage; it stays null unless setData is called.
    /// </summary>
    private Action mUpdateAction;


    public override void Start()
    {
        base.Start();
        // The panel is pushed 350 units along z so that it renders in front of the page it opens
        // over.
        transform.Translate(0, 0, -350);
    }


    /// <summary>
    /// 创建框架
    /// </summary>
    public void createFrame()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 7), 0.5f);
        mFrameBg = Goblin.CreateSimple(transform, new Vector3(0f, 11f, -1f), "CommonBg/MsgBoxBg_Big", null, GBE_Anchor.MiddleCenter);
        mTitleText = ComUICtrl.CreatText(mFrameBg.gameObject, new Vector3(0f, 60.85f, -1f), "titleText",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // The loop keeps the last ID that mainCards yields, not the largest one. If mainCards is
        // empty the ID stays 0 and is still used to look up cards.
        var MaxCardID = 0;
        foreach (var cardID in MainMenuMeths.mainCards)
        {
            MaxCardID = cardID;
        }
        var card = ComUICtrl.CreateComponent<CardBig>(mFrameBg.transform, new Vector3(-45, 39.1f, -1));
        // The card is looked up by that ID in the user's card collection.
        card.Init(GameDataMng.UserInfo.cards[MaxCardID], true, false);
        card.transform.localScale = new Vector3(0.6162791f, 0.6162791f, 1f);

        mTopInfoObj = ComUICtrl.CreateObj(mFrameBg.gameObject, new Vector3(0f, 38.4677f, -1f), "TopInfoObj", false);
        var tiliTextBg = Goblin.CreateSimple(mTopInfoObj.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 414f, 119f), "CommonBg/MsgBoxBgTextBg");
        tiliTextBg.transform.localPosition = new Vector3(11.554f, 0, -1);

        mLackInfo = ComUICtrl.CreatText(mTopInfoObj.gameObject, new Vector3(-29.6298f, 10.5574f, -2), "mLackInfo",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 82f, -1.2f, true);

        mMidInfoObj = ComUICtrl.CreateObj(mFrameBg.gameObject, new Vector3(0f, 3.887f, -1f), "MidInfoObj", false);
        var midMsgBg = Goblin.CreateSimple(mMidInfoObj.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 544f, 171f), "CommonBg/MsgBoxBgTextBg");
        midMsgBg.transform.localPosition = new Vector3(0, 0, -1);
        mItemCount = ComUICtrl.CreatText(mMidInfoObj, new Vector3(-41.7f, -11.8f, -2f), "ItemCount",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        
        // English text gets a wider description box (85 instead of 75).
        var width = 75;
        if (GameConfig.Language == LanguageType.EN)
        {
            width = 85;
        }

        mItemDesc = ComUICtrl.CreatText(mMidInfoObj, new Vector3(-26.366f, 16.356f, -2f), "ItemDesc",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, width, -1.3f, true);

        mBottomInfoObj = ComUICtrl.CreateObj(mFrameBg.gameObject, new Vector3(0f, -30f, -1f), "BottomInfoObj", false);
        var bottomMsgBg = Goblin.CreateSimple(mBottomInfoObj.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 544f, 119f), "CommonBg/MsgBoxBgTextBg");
        mAdvice = ComUICtrl.CreatText(mBottomInfoObj.gameObject, new Vector3(-54.46f, 11.013f, -1f), "Advice",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 60f, -1.3f, true);
        if (GameConfig.Language ==  LanguageType.TH)
        {
            mAdvice.SetLineSpacing(1);
        }
        // Closing through this button goes through destroyPage, so the stored update action runs.
        mReturnBtn = ComUICtrl.CreateTexButton(mFrameBg.gameObject, new Vector3(0f, mBottomBtn_Y, 0f), delegate { destroyPage(); }, MLString.FAN_HUI,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle,FontSize.None,30);
    }

    /// <summary>
    /// 更新游戏数据
    /// </summary>
    /// <param name="updateAction"></param>
    public void setData(Action updateAction)
    {
        // Replaces any earlier action, because only one action is stored.
        mUpdateAction = updateAction;
    }

    /// <summary>
    /// 销毁页面.
    /// </summary>
    public void destroyPage()
    {
        // The action runs before the object is destroyed, so the caller can refresh its own view
        // first.
        if (mUpdateAction != null) { mUpdateAction(); }
        UnityEngine.Object.Destroy(gameObject);
    }
}
