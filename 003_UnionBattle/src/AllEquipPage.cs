/*
 * Builds the equipment overview page and the list items for photo sets. On Start the page adds a
 * title, a sell button that opens SaleEquipPage, a return button and a scroll list. It then fills
 * the list with the user's equipment, sorted by an EquipComparer. PhotoListItemWujiang is a light
 * proxy that holds a PhotoInfo_m and a finish action, and it is bound to a PhotoListItemWujiangImp
 * that draws them. The implementation builds its GameObject once in CreateEmptyItem. ApplySetting,
 * called from the proxy's OnPrepareItem, fills it in: it places two or three card portraits, grays
 * cards not yet collected, writes the reward text and chooses between a disabled button, a claim
 * button and a completed icon.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

class AllEquipPage : PageBase
{
    #region 按钮回调

    /// <summary>
    /// Static, so one delegate serves every instance of the page; it opens the sell page at the
    /// root of the page tree.
    /// </summary>
    static Action _btn1CallBack = delegate
    {
        PagesRoot.CreatePageAtRoot<SaleEquipPage>();
    };
    #endregion
    #region 私有对象
    private UIScrollList scrollList;
    #endregion

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    #region 方法

    public override void Start()
    {
        base.Start();

        float zPos = -200f;
        ComUICtrl.CreateTitle(gameObject, zPos, MLString.ZHUANG_BEI_YI_LAN, string.Empty);

        ComUICtrl.CreateImageButton(gameObject, new Vector3(-56.34005f, 94.62203f, zPos - 1f), "WenZi/chushou"
            , _btn1CallBack, string.Empty);

        ComUICtrl.CreateImageButton(gameObject, new Vector3(55.31594f, 94.62203f, zPos - 1f), "WenZi/fanhui",
            MainMenuMeths.Inst.SetBtnCardHome, string.Empty);

        // The bottom edge is divided by UIManager.ScreenPos2LocalPos before it is passed on, which
        // turns a screen value into local units.
        scrollList = CreateScrollList(90.255f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135f, true, 1.2f);

        SetScrollList();
    }

    /// <summary>
    /// Adds one proxy item per owned equipment, then links up to six of the newly added items to
    /// implementation objects.
    /// </summary>
    private void SetScrollList()
    {
        var startIndex = 0;
        // Holds the list size before anything is added, so the linking loop below starts at the
        // first new item. For example, on an empty list endIndex is 0.
        var endIndex = scrollList.Count;
        var eaIndex = 0;

        // Six implementation slots are shared in turn. Item eaIndex uses slot eaIndex % 6, passed
        // by ref, so items 0 and 6 share slot 0, items 1 and 7 share slot 1, and so on.
        IUIListObject[] objImageArr = new IUIListObject[6];

        var curObjArr = new List<OneEquipInfo>(GameDataMng.UserInfo.userEquip.Values);
        var ec = new EquipComparer(true, "EquipCard", "Type", "Grade", "Level");
        curObjArr.Sort(ec);

        foreach (var curObject in curObjArr)
        {
            var ena = EquipNodeProxyBase.CreateItem(curObject, ref objImageArr[eaIndex % 6]);

            if (eaIndex < 6)
            {
                // Only the first six items get an Index here. It is scrollList.Count just before
                // the item is added, which is the position the item is about to take.
                ena.GetImplement().Index = scrollList.Count;
            }
            scrollList.AddProxyItem(ena);
            eaIndex++;
        }

        // Stops after six items or at the end of the list, whichever comes first. With endIndex 0
        // and 4 equipment it links items 0 to 3; with 10 it links items 0 to 5.
        for (startIndex = endIndex; startIndex < endIndex + 6 && startIndex < scrollList.Count; startIndex++)
        {
            var ena = (EquipNodeProxyBase)scrollList.GetItem(startIndex);

            if (ena != null)
                ena.LinktoImp();
        }
    }

    #endregion
}

/// <summary>
/// CreateItem reuses the implementation passed in. When that is null it makes a new empty one with
/// Index -1 and writes it back through the ref, so the caller's slot keeps it for the next item.
/// </summary>
public class PhotoListItemWujiang : UIListObjectProxy
{
    /// <summary>
    /// Write-only. It must be set before the item is prepared, because ApplySetting hands it to the
    /// reward button.
    /// </summary>
    public Action finishAct { set { m_finishAct = value; } }

    private PhotoInfo_m m_photoInfo;

    private Action m_finishAct;

    public static PhotoListItemWujiang CreateItem(PhotoInfo_m photoInfo, ref IUIListObject imp)
    {
        var ena = new PhotoListItemWujiang();

        ena.m_photoInfo = photoInfo;

        if (imp == null) { imp = PhotoListItemWujiangImp.CreateEmptyItem(); imp.Index = -1; }

        ena.SetImplement(imp);

        return ena;
    }

    /// <summary>
    /// Casts the bound implementation, so only a PhotoListItemWujiangImp may be bound to this
    /// proxy.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((PhotoListItemWujiangImp)m_UIListObjImp).ApplySetting(m_photoInfo, m_finishAct);
    }
}

public class PhotoListItemWujiangImp : UIListItemContainer
{
    enum PhotoCompleteState
    {
        Zero,
        Half,
        Full
    }

    private SpriteText photoNameObj;
    private SpriteText photoExplainObj;

    /// <summary>
    /// There are always three card slots. ApplySetting positions them for photo sets of two or
    /// three cards.
    /// </summary>
    private CardCommon[] m_cardArray = new CardCommon[3];
    private SpriteText[] stCardName = new SpriteText[3];

    private Goblin WanChengIcon;
    private ImageButton Btn_Reward;

    private SpriteText stRewardText;

    /// <summary>
    /// Shared portrait scale. ApplySetting also uses it to bring the third card back after a
    /// two-card set shrank it to zero.
    /// </summary>
    private static Vector3 scale = new Vector3(0.7863008f, 0.7863008f, 1f);

    /// <summary>
    /// Builds the whole item once: the background, the name and explanation texts, three scaled
    /// cards each with a name label, the completed icon, the reward button and the reward text. It
    /// sets no content; ApplySetting fills that in later.
    /// </summary>
    public static PhotoListItemWujiangImp CreateEmptyItem()
    {
        GameObject ena = new GameObject("PhotoListItemWujiang");

        ena.transform.localPosition = new Vector3(0, 0, -5);
        ena.transform.localRotation = Quaternion.identity;
        ena.transform.localScale = Vector3.one;

        Goblin.CreateSimple(
            ena.transform,
            Vector3.zero,
            "ListSource/liebiao_big",
            null,
            GBE_Anchor.MiddleCenter
            );

        var pContainer = ena.AddComponent<PhotoListItemWujiangImp>();

        var fontSize = FontSize.SML;
        var xPos1 = -49.10832f;
        var xPos2 = 58.32925f;
        // For English, the name and reward texts use FontSize.None and are placed farther out,
        // -62.88 and 64.27 instead of -49.11 and 58.33.
        if (GameConfig.Language == LanguageType.EN)
        {
            fontSize = FontSize.None;

            xPos1 = -62.88409f;
            xPos2 = 64.26917f;
        }

        pContainer.photoNameObj = ComUICtrl.CreatText(ena, new Vector3(xPos1, 11.96996f, -5f),
                "CardName", string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100f);

        pContainer.photoExplainObj = ComUICtrl.CreatText(ena, new Vector3(10f, 0, -5f)
            , "Dcscer", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left, 50f, -1f);

        float cardYPos = -4.313068f;

        for (int index = 0; index < pContainer.m_cardArray.Length; index++)
        {
            pContainer.m_cardArray[index] = ComUICtrl.CreateComponent<CardCommon>(ena.transform, new Vector3(0, cardYPos, -8));

            pContainer.m_cardArray[index].transform.localScale = scale;

            pContainer.stCardName[index] = ComUICtrl.CreatText(pContainer.m_cardArray[index].gameObject, new Vector3(0, -9.409512f, -1f),
                "CardName", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left, 100f);

            if (GameConfig.Language == LanguageType.EN)
            {
                pContainer.stCardName[index].transform.localScale = new Vector3(0.8f, 0.9f, 1f);
            }

            pContainer.AddChild(pContainer.m_cardArray[index].gameObject);
        }

        pContainer.WanChengIcon = Goblin.CreateSimple(//wanchengtubiao
            ena.transform,
            new Vector3(44f, -4.236008f, -10f),
            "HuoDong/wancheng",
            null,
            GBE_Anchor.MiddleCenter
            );

        // Only the inner button is kept, and no callback is set here. ApplySetting assigns
        // trgAction when the reward can be claimed.
        pContainer.Btn_Reward = ComUICtrl.CreateTexButton(
            ena, new Vector3(40.48828f, -8.662243f, -10f),
            null, MLString.FINISH, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f).Btn;

        pContainer.stRewardText = ComUICtrl.CreatText(ena, new Vector3(xPos2, 11.96996f, -8f),
                "Reaward", string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Right,
                SpriteText.Alignment_Type.Center, 150f);

        return pContainer;
    }

    public void ApplySetting(PhotoInfo_m photoInfo, Action trgAction)
    {
        photoNameObj.Text = MLString.TIAOZHAN_YELLOW + photoInfo.Name;
        photoExplainObj.Text = string.Empty;

        stRewardText.Text = MLString.PHOTO_CONDITION_REWARD + ": " + getPhotoCompleteTipStr(photoInfo);

        List<int> cardIdList = photoInfo.getPhotoIdList();

        var cardsYpos = -4.313068f;

        var distance = 31f;

        // With two cards the spacing is 31, giving x -44 and -13. The third card is hidden by zero
        // scale rather than removed.
        if (cardIdList.Count == 2)
        {
            m_cardArray[0].transform.localPosition = new Vector3(-44f + distance * 0, cardsYpos, -8);
            m_cardArray[1].transform.localPosition = new Vector3(-44f + distance * 1, cardsYpos, -8);

            m_cardArray[2].transform.localScale = Vector3.zero;
        }
        else if (cardIdList.Count == 3)
        {
            // With three cards the spacing is 29, giving x -51, -22 and 7.
            distance = 29f;

            m_cardArray[0].transform.localPosition = new Vector3(-51f + distance * 0, cardsYpos, -8);
            m_cardArray[1].transform.localPosition = new Vector3(-51f + distance * 1, cardsYpos, -8);

            // The scale is restored because this implementation may be reused after a two-card set
            // shrank the third card to zero.
            m_cardArray[2].transform.localScale = scale;
            m_cardArray[2].transform.localPosition = new Vector3(-51f + distance * 2, cardsYpos, -8);
        }

        var ena = 0;

        foreach (var curid in cardIdList)
        {
            m_cardArray[ena].Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[curid]), false, false);

            // A card shows in colour if userHasBeenCards contains its id; otherwise it is grayed.
            if (GameDataMng.UserInfo.userHasBeenCards.ContainsKey(curid))
            {
                m_cardArray[ena].SetCommon();
            }
            else
            {
                m_cardArray[ena].SetGray();
            }

            stCardName[ena].Text = GameDataMng.GameInfo.CardAllInfo[curid].Name;

            ena++;
        }

        // Zero collected is shown the same way as partly collected.
        var thePhotoCompleteState = getThePhotoState(photoInfo);

        if (thePhotoCompleteState != PhotoCompleteState.Full)
        {
            WanChengIcon.transform.localScale = Vector3.zero;
            // The scale is reset to one because an earlier claimed photo may have shrunk the
            // button to zero on this reused item.
            Btn_Reward.gameObject.transform.localScale = Vector3.one;
            // None or partly collected: the button is shown but disabled.
            Btn_Reward.controlIsEnabled = false;
        }
        else if (thePhotoCompleteState == PhotoCompleteState.Full)
        {
            // illCompleted holding the photo's ID means the reward was already taken. The item
            // shows the completed icon and hides the button.
            if (GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID))
            {
                WanChengIcon.transform.localScale = Vector3.one;
                Btn_Reward.gameObject.transform.localScale = Vector3.zero;
                Btn_Reward.controlIsEnabled = false;
            }
            else
            {
                // All cards are collected but the reward is not yet taken. The button is shown,
                // enabled and wired to trgAction.
                WanChengIcon.transform.localScale = Vector3.zero;
                Btn_Reward.gameObject.transform.localScale = Vector3.one;
                Btn_Reward.controlIsEnabled = true;
                Btn_Reward.ButtonCallBack = trgAction;
            }
        }
    }
    /// <summary>
    /// Appends one labelled value for each positive reward field, in this order: AttackNumMax,
    /// EnergyMax, MaxCardNum, Gold, YuanBao. No separator is added. For example, Gold 500 and
    /// YuanBao 10 give TONG_QIAN + "+500" + YUAN_BAO + "+10". It returns empty when RewardID is not
    /// in BagReward or when every field is zero.
    /// </summary>
    private string getPhotoCompleteTipStr(PhotoInfo_m photoInfo)
    {
        var nInfo = string.Empty;

        if (GameDataMng.GameInfo.BagReward.ContainsKey(photoInfo.RewardID))
        {
            var curInfo = GameDataMng.GameInfo.BagReward[photoInfo.RewardID];

            if (curInfo.AttackNumMax > 0)
            {
                nInfo += MLString.PHOTO_REWARD_JUNLING + curInfo.AttackNumMax;
            }

            if (curInfo.EnergyMax > 0)
            {
                nInfo += MLString.PHOTO_REWARD_TILI + curInfo.EnergyMax;
            }

            if (curInfo.MaxCardNum > 0)
            {
                nInfo += MLString.PHOTO_REWARD_KABAO + curInfo.MaxCardNum;
            }

            if (curInfo.Gold > 0)
            {
                nInfo += MLString.TONG_QIAN + "+" + curInfo.Gold;
            }

            if (curInfo.YuanBao > 0)
            {
                nInfo += MLString.YUAN_BAO + "+" + curInfo.YuanBao;
            }
        }

        return nInfo;
    }

    /// <summary>
    /// Returns Zero when no listed card is collected, Full when all are, and Half otherwise. An
    /// empty id list leaves both flags true, so it returns Zero.
    /// </summary>
    private PhotoCompleteState getThePhotoState(PhotoInfo_m photoInfo)
    {
        List<int> cardIdList = photoInfo.getPhotoIdList();

        bool isNoOneCollected = true;
        bool isAllCollected = true;

        foreach (var curid in cardIdList)
        {
            if (GameDataMng.UserInfo.userHasBeenCards.ContainsKey(curid))
            {
                isNoOneCollected = false;
            }
            else
            {
                isAllCollected = false;
            }
        }

        if (isNoOneCollected)
            return PhotoCompleteState.Zero;

        else if (isAllCollected)
            return PhotoCompleteState.Full;

        return PhotoCompleteState.Half;
    }
}
