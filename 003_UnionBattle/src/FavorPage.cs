/*
 * Runs a page where the player gives gift items to a chosen card to raise its favour level. Start
 * builds the parts in order: a horizontal list of eligible cards, a panel listing each favour
 * level's bonus, a control panel with a progress bar and the gift list, and a hidden toast effect.
 * Snapping the card list sets mTargetCard, which the effect list, the progress bar and the gift
 * buttons all read. A gift button sends a request, and its reply refreshes the card from user data
 * and updates the item count. The reply also animates the progress from the percent saved before
 * the request, and on a level-up it flies a heart into the effect list before rebuilding it.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// mTargetCardList, mTargetCard and mTargetCardIndex must stay in step, because scroll-list item
/// indices are used directly as indices into mTargetCardList.
/// </summary>
public class FavorPage : PageBase
{
    // The critical-hit multiplier the server reports in "Baoji" after a gift.
    private enum ErrorGiftdoubleinfo
    {
        Double = 2,
        Triple = 3,
    }

    // Gift grades (FavorGiftInfo.star, from 1) that get a coloured frame.
    private enum EquipStar
    {
        Blue = 2,
        Purple = 3,
        Orange = 4,
    }

    SpriteText mProgressValue;
    SpriteText mEffectPanelCardName;
    SpriteText mNoneGiftTip;
    SpriteText mFavorUpValue;
    
    /// <summary>
    /// Holds only the cards that pass the filter, in the same order as the items in the target
    /// scroll list, so a snapped item's Index can index this list directly.
    /// </summary>
    List<OneCardInfo> mTargetCardList = new List<OneCardInfo>();
    
    NumberSprite mUpFavorable;

    ProChanged2 mProgressChanged;
    UIScrollList mGiftScrollList;
    UIScrollList mTargetCardScrollList;
    UIScrollList mFavorEffectScrollList;
    Goblin mGiftList_LeftArrow;
    Goblin mGiftList_RightArrow;
    Goblin mFavorEffect_BottomArrow;
    Goblin mFavorEffectBg;
    Goblin mLightBg;
    /// <summary>
    /// Stays null until the target list first snaps or a card is picked; every gift, progress and
    /// effect routine reads its Flevel and Favorability.
    /// </summary>
    OneCardInfo mTargetCard;
    GameObject mProgressObj;

    GameObject mHeartFloatEffect;
    GameObject mToastEffect;
    /// <summary>
    /// Keyed by the name of each particle object under the toast prefab; giftCallback looks
    /// particles up by these names.
    /// </summary>
    Dictionary<string, ParticleSystem> mToastParticleList = new Dictionary<string, ParticleSystem>();
    /// <summary>
    /// Position of mTargetCard in mTargetCardList and in the target scroll list; updateTargetCard
    /// writes the refreshed card back at this index.
    /// </summary>
    int mTargetCardIndex;
    /// <summary>
    /// The value of getNowFavorPercent captured just before a gift request; the reply animates the
    /// bar by the difference between the new value and this one.
    /// </summary>
    float mLastFavorPercent;
    /// <summary>
    /// Set when a level-up happens while the effect list must first scroll; favorEffectScrollEnd
    /// clears it and plays the heart flight once scrolling stops.
    /// </summary>
    bool mUpgradeEffect = false;
    Title mTitle;

    public override string BG_Name { get { return "Favor/chairBg"; } }
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    
    public override void Start()
    {
        // The help button opens the Favor_Help dialog and the back button uses the main-menu home
        // handler.
        mTitle = new Title(gameObject, -10, MLString.Favor, MLString.QIU_ZHU, 
                           () => { ComUICtrl.CreateDialogTip(gameObject, MLString.Favor_Help); },
                           MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe ,FontSize.TITLE);
        Goblin goblin_TipBG = Goblin.Create(transform, "TopTipBg", new Vector3(0, 81.2326f, -50f), gbd_CommonBg.XiaoTiShi);
        ComUICtrl.CreatText(goblin_TipBG.gameObject, new Vector3(12.854f, 0.8373f, -1f), "FavorTip", MLString.Favor_TopTip, 
                            Color.white, FontSize.BETWEEN,SpriteText.Anchor_Pos.Middle_Centre,SpriteText.Alignment_Type.Left, 102 ,0,true);
        // The card list is built first, and its snap can fire TargetCardChange before the other
        // panels exist, which is why that method null-checks them.
        createTargetCardList();
        createFavorEffectPanel();

        createCtrlPanel();
        // Fills mToastParticleList, which must be complete before any gift reply reaches
        // giftCallback.
        createToastEffect();
        newGuide();
    }

    protected override void Update()
    {
        base.Update();
    }

    private void createTargetCardList()
    {
        mTargetCardScrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(-31, 32, -1), "TargetCardScrollList",
                                                           new Vector2(58f, 75f), true, UIScrollList.ORIENTATION.HORIZONTAL, 3f);
        mLightBg = Goblin.CreateSimple(mTargetCardScrollList.transform, new Vector3(0f, -2.2363f, 1f), "Favor/lightBg");

        mTargetCardList.AddRange(GameDataMng.UserInfo.cards.Values);
        // Orders the cards by deck membership, then grade, then attack/defence/HP, before
        // filtering.
        WuJiangComparer wujiangComparer = new WuJiangComparer(true, new string[] { "InCardGroup", "Grade", "Attack_Defence_HP" });
        mTargetCardList.Sort(wujiangComparer.Compare);

        for (int i = 0; i < mTargetCardList.Count; ++i )
        {
            OneCardInfo oneCardInfo = mTargetCardList[i];
            // Filtered cards are removed in place and i is stepped back, so the element that
            // slides into slot i is not skipped; for example, removing index 2 of five makes the
            // old index 3 the next one checked.
            if (targetCardFilter(oneCardInfo))
            {
                mTargetCardList.Remove(oneCardInfo);
                --i;
                continue;
            }

            // Items are added only for kept cards, which keeps scroll indices equal to list
            // indices.
            FavorTargetCardItem cardItem = ComUICtrl.CreateComponent<FavorTargetCardItem>(transform, Vector3.zero);
            cardItem.Init(oneCardInfo, chooseGeneralBtnAct);
            mTargetCardScrollList.AddItem(cardItem);
        }

        //放一个占位图
        if (mTargetCardList.Count == 0)
        {
            // With no eligible card, a silhouette placeholder is shown and the method returns
            // early, so no snap handler, movement handlers or heart effect are set up.
            UIListItemContainer placeHold = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero);
            Goblin.CreateSimple(placeHold.transform, Vector3.zero, "Cards/wujiangjianying");
            mTargetCardScrollList.AddItem(placeHold);
            return;
        }

        mTargetCardScrollList.AddItemSnappedDelegate(targetCardListSnapDelegate);    //添加切换选中武将时事件
        // The light background under the centred card is hidden while the list moves and shown
        // again when it stops.
        mTargetCardScrollList.MoveStartDelegate = () => { mLightBg.gameObject.SetActive(false); };
        mTargetCardScrollList.MoveEndDelegate = () => { mLightBg.gameObject.SetActive(true); };

        mTargetCardScrollList.ScrollToItem(0, 0);
        mTargetCardScrollList.snap = true;
        mTargetCardScrollList.touchScroll = true;

        mHeartFloatEffect = Instantiate(Resources.Load("Particles/fx_heart", typeof(GameObject))) as GameObject;
        // The position is set before the parent is assigned; reparenting keeps the world position,
        // so these coordinates act as world coordinates.
        mHeartFloatEffect.transform.localPosition = new Vector3(-31f, 40f, -20f);
        mHeartFloatEffect.transform.parent = mTargetCardScrollList.transform;
        mHeartFloatEffect.SetActive(false);
        mHeartFloatEffect.particleSystem.playOnAwake = false;
    }

    private void createFavorEffectPanel()
    {
        GameObject effectPanel = ComUICtrl.CreateObj(gameObject, new Vector3(37f, 35.46f, -10), "FavorEffectObj", false);
        Goblin.CreateSimple(effectPanel.transform, gbd_HuoDong.BlackLace, new Rect(0f, 0f, 235f, 321f), "FavorEffectBg");
        // The card-name text is only created when a target card already exists when this panel is
        // built.
        if (null != mTargetCard)
        {
            mEffectPanelCardName = ComUICtrl.CreatText(effectPanel.gameObject, new Vector3(0f, 28f, -1f),
                                                       "CardName", mTargetCard.Name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Left, 100f, 0, true);
        }

        mFavorEffectScrollList = ComUICtrl.CreateScrollList(effectPanel, new Vector3(0f, -1f, -1), "FavorEffectList",
                                                            new Vector2(42f, 51), true, UIScrollList.ORIENTATION.VERTICAL, 0);
        mFavorEffect_BottomArrow = Goblin.CreateSimple(effectPanel.transform, new Vector3(0, -29, -10), "CommonBtnUI/jiantou_small");
        mFavorEffect_BottomArrow.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        mFavorEffect_BottomArrow.transform.Rotate(0f, 0f, -90f);
        // Gives the bottom arrow a vertical bobbing motion; favorEffectListSnapDelegate stops it
        // on the last level.
        MoveUpDown moveUpDown = mFavorEffect_BottomArrow.gameObject.AddComponent<MoveUpDown>();
        moveUpDown.orientation = MoveUpDown.ORIENTATION.VERTICAL;
        moveUpDown.SetData(0.5f, 3.5f, 0f);

        mFavorEffectScrollList.AddItemSnappedDelegate(favorEffectListSnapDelegate);

        // Fills the list with one row per favour level before snapping is turned on.
        updateGeneralFavorEffectList();

        mFavorEffectScrollList.snap = true;
        mFavorEffectScrollList.touchScroll = true;
    }

    private void createCtrlPanel()
    {
        GameObject ctrlPanel = ComUICtrl.CreateObj(gameObject, new Vector3(0, -34, -2), "ControlObj", false);
       var ctrlBg =  Goblin.CreateSimple(ctrlPanel.transform, gbd_CommonBg.BlueBox, new Rect(0, 0, 570, 284), "CtrlBg");
       ctrlBg.transform.localPosition = new Vector3(0f, -1f, 0f);
        ComUICtrl.CreatText(ctrlPanel.gameObject,new Vector3(0, 20.75f, -10),
                                                   "GiftTip",MLString.GiftTip,Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Centre,SpriteText.Alignment_Type.Left, 100f, 0, true);
        createProgressBar(ctrlPanel);
        createGiftList(ctrlPanel);
    }

    private void createProgressBar(GameObject parent)
    {
        mProgressObj = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0, 10.4f, -10),
                                                   "ProgressObj",false);
        // The bar is wrapped by ProChanged2, which setProgressInfo drives through Init and
        // PercentAdd.
        ImageProgressBar imagerPorgress = (ImageProgressBar)ComUICtrl.CreatUIProgressBarBtn(mProgressObj, new Vector3(0f, 0f), "RenWu/bar_long",0);
        mProgressChanged = ComUICtrl.CreateComponent<ProChanged2>(mProgressObj.transform, Vector3.zero);
        mProgressChanged.Init(imagerPorgress, 0f, 1f);

        GameObject effect = Instantiate(Resources.Load("Particles/fx_precent_go", typeof(GameObject))) as GameObject;
        // Attaches a particle effect to the bar's right edge.
        mProgressChanged.addRightEdgeEffect(effect);

        mProgressValue = ComUICtrl.CreatText(mProgressObj.gameObject, new Vector3(0f, 0f, -2f), "ProgressValue", string.Empty
                                , Color.white, FontSize.None);
        mProgressValue.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

        // Sets the starting bar value and label from mTargetCard, or 0/0 when none is chosen.
        setProgressInfo();
    }

    /// <summary>
    /// With addFavor 0 the bar jumps straight to the current value through Init; with a positive
    /// addFavor it animates by setting PercentAdd to the change since mLastFavorPercent.
    /// </summary>
    private void setProgressInfo( int addFavor = 0)
    {
        // No target card gives an empty bar and the label "0/0".
        if (null == mTargetCard)
        {
            mProgressChanged.Init(0f, 0f);
            mProgressValue.Text = "0/0";
            return;
        }

        if (favorFullLevel())
        {
            if (addFavor > 0)
            {
                // At the full level the progress value is Flevel itself; for example, a card at
                // the top level 10 gives 10.0, minus the value saved before the gift.
                float nowProgressPercent = mTargetCard.Flevel;
                mProgressChanged.PercentAdd = nowProgressPercent - mLastFavorPercent;
            }
            else
            {
                // A full card shown without a gift is drawn at 0.999 rather than at its level
                // value.
                mProgressChanged.Init(0.999f , 0.999f);
            }
            mProgressValue.Text = "Max";
        }
        else
        {
            // The integer part is the level and the fraction is progress within it: Flevel 2 with
            // Favorability 30 and needFavor 120 gives 2.25.
            float nowProgressPercent = getNowFavorPercent();

            if (addFavor > 0)
            {
              
                mProgressChanged.PercentAdd =  nowProgressPercent - mLastFavorPercent;
            }
            else
            {
                mProgressChanged.Init(nowProgressPercent, nowProgressPercent);
            }
          
            // Shows current favour against the requirement of the next level, e.g. "30/120"; the
            // next level's config entry exists only while the card is not full.
            mProgressValue.Text = string.Format("{0}/{1}",mTargetCard.Favorability, GameDataMng.GameInfo.SysFavorConfig[mTargetCard.Flevel + 1].needFavor);
        }
    }

    private void createGiftList(GameObject parent)
    {
        mGiftScrollList = ComUICtrl.CreateScrollList(parent.gameObject, new Vector3(0, -12.25f, -1), "CardScrollList",
                                                    new Vector2(114.9f, 40), true, UIScrollList.ORIENTATION.HORIZONTAL, 4.1f);

        mGiftList_LeftArrow = Goblin.CreateSimple(parent.transform, new Vector3(-60.0f, -1.6f, -10f), "CommonBtnUI/jiantou_small");
        // The shared arrow image is rotated 180 degrees so the left arrow points left.
        mGiftList_LeftArrow.transform.Rotate(0f, 0f, 180.0f);
        MoveUpDown moveArrow = mGiftList_LeftArrow.gameObject.AddComponent<MoveUpDown>();
        moveArrow.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        mGiftList_RightArrow = Goblin.CreateSimple(parent.transform, new Vector3(60.0f, -1.6f, -10f), "CommonBtnUI/jiantou_small");
        moveArrow = mGiftList_RightArrow.gameObject.AddComponent<MoveUpDown>();
        moveArrow.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        // Both arrows must exist before this call, because updateGiftList shows or hides them.
        updateGiftList();

        // The snap handler is added after the items so it can compare indices against the filled
        // list.
        mGiftScrollList.AddItemSnappedDelegate(cardListSnapDelegate);
        mGiftScrollList.ScrollToItem(0, 0);
        mGiftScrollList.snap = true;
        mGiftScrollList.touchScroll = true;
    }

    private void createToastEffect()
    {
        mToastEffect = Instantiate(Resources.Load("Particles/pengbei_out", typeof(GameObject))) as GameObject;
        mToastEffect.transform.localPosition = new Vector3(0f, 0f, -30f);
        // The same world-position rule applies here: the position is set before the parent is
        // assigned.
        mToastEffect.transform.parent = transform;
        mToastEffect.SetActive(false);
        // The true argument includes inactive children, which is needed because the effect root
        // was just deactivated.
        foreach (ParticleSystem particle in mToastEffect.GetComponentsInChildren<ParticleSystem>(true))
        {
            // Dictionary.Add throws if two particle children share a name.
            mToastParticleList.Add(particle.name, particle);
            particle.playOnAwake = false;
        }
    }

    /// <summary>
    /// Returns true for cards to exclude: OrgCardID from 5001 up to but not including 5020, or
    /// Grade below 3.
    /// </summary>
    private bool targetCardFilter(OneCardInfo cardInfo)
    {
        if (cardInfo.OrgCardID >= 5001 && cardInfo.OrgCardID < 5020)
        {
            return true;
        }
        if (cardInfo.Grade < 3)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sorts gifts by ascending addValue; for example, 10 against 30 returns -20, so the smaller
    /// gift comes first. If either item has no gift config, the pair counts as equal.
    /// </summary>
    private int giftComparer(OneItemInfo lhs, OneItemInfo rhs)
    {
        FavorGiftInfo lhsInfo, rhsInfo;
        GameDataMng.GameInfo.FavorGiftConfig.TryGetValue(lhs.ID, out lhsInfo);
        GameDataMng.GameInfo.FavorGiftConfig.TryGetValue(rhs.ID, out rhsInfo);

        return (null != lhsInfo && null != rhsInfo) ? lhsInfo.addValue - rhsInfo.addValue : 0;
    }

    private void targetCardListSnapDelegate(IUIListObject obj)
    {
        // The snapped index maps straight into mTargetCardList because both hold the same cards in
        // the same order; the index is stored for updateTargetCard.
        mTargetCard = mTargetCardList[obj.Index];
        TargetCardChange();
        mTargetCardIndex = obj.Index;
    }

    void cardListSnapDelegate(IUIListObject obj)
    {
        if (null == mGiftList_LeftArrow || null == mGiftList_RightArrow) return;

        MoveUpDown moveLeft = mGiftList_LeftArrow.GetComponent<MoveUpDown>();
        MoveUpDown moveRight = mGiftList_RightArrow.GetComponent<MoveUpDown>();

        // The left arrow stops on the first gift and the right arrow stops on the last; otherwise
        // each arrow restarts its motion.
        if (obj.Index <= 0)
        {
            moveLeft.isStop = true;
        }
        else
        {
            moveLeft.BeStart = true;
        }

        if (obj.Index >= mGiftScrollList.Count - 1)
        {
            moveRight.isStop = true;
        }
        else
        {
            moveRight.BeStart = true;
        }

        // When both arrows move, the right arrow takes the mirrored x of the left one and the
        // opposite speed, so the two move symmetrically.
        if (!moveLeft.isStop && !moveRight.isStop)  //两边都不为直时，更改左右箭头朝向
        {
            Vector3 pos = moveLeft.transform.localPosition;
            pos.x = -pos.x;
            moveRight.transform.localPosition = pos;
            moveRight.speed = -moveLeft.speed;
        }
    }

    private void favorEffectListSnapDelegate(IUIListObject obj)
    {
        MyDebug.Log(obj.Index);
        MoveUpDown moveDown = mFavorEffect_BottomArrow.GetComponent<MoveUpDown>();
        // The bottom arrow stops once the last favour level is snapped, since there is nothing
        // further below.
        if (obj.Index >= mFavorEffectScrollList.Count - 1)
        {
            moveDown.isStop = true;
        }
        else
        {
            moveDown.BeStart = true;
        }
    }

    private void chooseGeneralBtnAct()
    {
        // Opens the card picker; the chosen card becomes the target, the card list scrolls to its
        // index, and the picker page is destroyed.
        GeneralChoosePage_Favor generalChoosePage = CreatePage<GeneralChoosePage_Favor>(false);
        generalChoosePage.Init((OneCardInfo chooseCard) =>
        {
            mTargetCard = chooseCard;
            mTargetCardScrollList.ScrollToItem(mTargetCardList.IndexOf(chooseCard), 0);
            Destroy(generalChoosePage.gameObject);
        });
    }

    void giftCallback(JsonData msg)
    {
        // The card is refreshed from user data first, so Flevel and Favorability below are the
        // values after the gift.
        updateTargetCard();
        mToastEffect.SetActive(true);
        // These names must exist among the toast prefab's particle children, or the dictionary
        // indexer throws.
        mToastParticleList["bei01"].Play(true);
        mToastParticleList["bei02"].Play(true);
        Vector3 scaleValue = new Vector3(1.1f, 1.1f, 1f);
        string baojiTip = string.Empty;
        if (msg.ContainsKey("Baoji"))
        {
            // "Baoji" arrives as a string; 2 selects the green tip, four star particles and scale
            // 1.2, 3 selects the orange tip, six particles and scale 1.3, and any other value
            // keeps the default scale 1.1.
            int baojiType = int.Parse((string)msg["Baoji"]);

            if (baojiType == (int)ErrorGiftdoubleinfo.Double)
            {
                baojiTip = "[#00ff00]" + MLString.Double + MLString.BAO_JI;
                mToastParticleList["star01"].Play(true);
                mToastParticleList["star02"].Play(true);
                mToastParticleList["star03"].Play(true);
                mToastParticleList["star04"].Play(true);
                scaleValue = new Vector3(1.2f, 1.2f, 1f);
            }
            else if (baojiType == (int)ErrorGiftdoubleinfo.Triple)
            {
                baojiTip = "[#ffb910]" + MLString.Triple + MLString.BAO_JI;
                mToastParticleList["star01"].Play(true);
                mToastParticleList["star02"].Play(true);
                mToastParticleList["star03"].Play(true);
                mToastParticleList["star04"].Play(true);
                mToastParticleList["water01"].Play(true);
                mToastParticleList["water02"].Play(true);
                scaleValue = new Vector3(1.3f, 1.3f, 1f);
            }
        }
        // Unlike "Baoji", "addFavor" is read without a key check; the gift button only calls this
        // when the key is present.
        int addFavor = int.Parse((string)msg["addFavor"]);

        GameObject gobjUp = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 7.56f, -35f), "FavorableNumUpObj");
        gobjUp.transform.localScale = new Vector3(.5f, .5f, 0f);
        mFavorUpValue = ComUICtrl.CreatText(gobjUp.gameObject, new Vector3(0f, 0f, -1f), "FavorUpValue", string.Empty, Color.white, FontSize.None);
        mFavorUpValue.Text = string.Format("[img(Favor/heart:-1.5,0,1,1)]{0} + {1}", baojiTip, addFavor.ToString());
        // The floating number rises to y 40 over 1.5 seconds; iTween then calls destoryValueUpObj
        // by name, so renaming that method stops the cleanup.
        iTween.MoveTo(gobjUp, iTween.Hash("y", 40, "time", 1.5f, "oncomplete", "destoryValueUpObj", "oncompletetarget", gameObject, "oncompleteparams", gobjUp));
        iTween.ScaleTo(gobjUp, scaleValue, 1.5f);

        // Animates the bar from mLastFavorPercent to the post-gift value.
        setProgressInfo(addFavor);
        // A post-gift Favorability smaller than the amount just added is treated as a level-up:
        // for example, adding 50 and ending at 20 gives 20 - 50 < 0.
        if ((mTargetCard.Favorability - addFavor) < 0)
        {
            // If the effect list already shows the row for the new level, or it sits on row 0
            // while the card is level 1, the heart flies at once.
            if (mFavorEffectScrollList.SnappedItem.Index == mTargetCard.Flevel + 1 ||
                mFavorEffectScrollList.SnappedItem.Index == 0 && mTargetCard.Flevel == 1)
            {
                upgradeEffect();
            }
            else
            {
                // Otherwise the list scrolls toward row Flevel + 1, clamped to the last row, and
                // the flag makes favorEffectScrollEnd play the heart when scrolling stops.
                mFavorEffectScrollList.ScrollToItem(Math.Min(mTargetCard.Flevel + 1, mFavorEffectScrollList.Count - 1), 0.5f);
                mUpgradeEffect = true;
            }
        }
    }

    private void destoryValueUpObj( GameObject obj )
    {
        // Called by iTween by name to remove the floating favour number.
        Destroy(obj);
    }

    /// <summary>
    /// Rebuilds one row per entry of SysFavorConfig, adding the bonus text only when a target card
    /// exists, and then scrolls to the card's level.
    /// </summary>
    private void updateGeneralFavorEffectList()
    {
        // Clears the old rows first, because this runs again on each card change and after each
        // level-up heart flight.
        mFavorEffectScrollList.ClearList(true);
        foreach (var oneConfig in GameDataMng.GameInfo.SysFavorConfig)
        {
            UIListItemContainer listItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            GameObject listItemObj = ComUICtrl.CreateObj(listItem.gameObject, Vector3.zero, "ListObj", false);

            Goblin goblinHeart = Goblin.CreateSimple(listItemObj.transform, new Vector3(-16.6248f, 0f, -1f), "Favor/heart");
            goblinHeart.IgnoreClipping = false;
            ComUICtrl.CreatText(listItemObj.gameObject, new Vector3(-14f, 0f, -1f), "Favorable", oneConfig.Value.ID.ToString(), Color.white, FontSize.PETTY,
                                SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0, true);
            
                // Rows alternate grey and cyan backgrounds by whether the config key is even or
                // odd.
                GB_Goblin_Info bg = oneConfig.Key % 2 == 0 ? gbd_CommonBg.ItemBG_Grey : gbd_CommonBg.ItemBG_Cyan;
            Goblin goblin = Goblin.CreateSimple(listItemObj.transform, bg, new Rect(0,0,201,29),"FavorEffectItemBg");
            goblin.IgnoreClipping = false;
            // Without a target card, a row shows only the heart, the level number and the
            // background.
            if (null == mTargetCard)
            {
                mFavorEffectScrollList.AddItem(listItem);
                continue;
            }

            Color valueColor = Color.green;
            // Levels above the card's current level get a grey heart and a grey value; for
            // example, with Flevel 3, rows 4 and up are grey.
            if (mTargetCard.Flevel < oneConfig.Value.ID)
            {
                goblinHeart.SetGray();
                valueColor = Color.gray;
            }

            string name = MLString.GONG_JI;
            // The bonus type for this level depends on the card's ArmsID; the default text is used
            // for 1 and for any unlisted value.
            switch (oneConfig.Value.type[mTargetCard.ArmsID])
            {
                case 1://攻击力
                    break;
                case 2://防御力
                    name = MLString.FANG_YU;
                    break;
                case 3://血量
                    name = MLString.XUE_1;
                    break;
            }

            // The bonus amount is indexed by the grade of the card's base card, not by the current
            // card's own grade.
            int grade = GameInfoHelp.GetOneCardInfo(mTargetCard.GetBaseID()).Grade;
            ComUICtrl.CreatText(listItemObj.gameObject, new Vector3(-2, 0f, -1), "AttributeName", name, Color.white, FontSize.PETTY,
                                SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0,true);
            ComUICtrl.CreatText(listItemObj.gameObject, new Vector3(19.302f, 0f, -1f), "AttributeValue", oneConfig.Value.value[grade].ToString(),
                                valueColor, FontSize.PETTY, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);

            mFavorEffectScrollList.AddItem(listItem);
        }

        if (null != mTargetCard)
        {
            mEffectPanelCardName.Text = mTargetCard.Name;
            // Scrolls to row Flevel + 2, clamped to the last row, and only now installs the
            // scroll-end handler that plays a deferred level-up heart.
            mFavorEffectScrollList.ScrollToItem(Math.Min(mTargetCard.Flevel + 2, mFavorEffectScrollList.Count - 1), 1f);
            mFavorEffectScrollList.MoveEndDelegate = favorEffectScrollEnd;
        }
    }

    /// <summary>
    /// Rebuilds the gift row from the item table, showing only owned gifts that have a gift config,
    /// sorted by the favour they add.
    /// </summary>
    private void updateGiftList()
    {
        mGiftScrollList.ClearList(true);

        //遍历所有礼物，根据ID显示  

        List<OneItemInfo> itemInfoOrder = new List<OneItemInfo>();
        foreach (KeyValuePair<int, OneItemInfo> item in GameDataMng.GameInfo.Item)
        {
            OneItemInfo itemInfo = item.Value;
            // Only items with IDs 40 to 47 inclusive count as gifts.
            if (itemInfo.ID < 40 || itemInfo.ID > 47)
            {
                continue;
            }
            itemInfoOrder.Add(itemInfo);
        }

        itemInfoOrder.Sort(giftComparer);

        foreach (OneItemInfo itemInfo in itemInfoOrder)
        {
            int itemNum = 0;
            // TryGetValue leaves itemNum at 0 for items the user lacks, so those gifts are
            // skipped.
            GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out itemNum);
            if (itemNum <= 0)
            {//没有礼物不显示
                continue;
            }
            FavorGiftInfo favorGiftInfo;
            GameDataMng.GameInfo.FavorGiftConfig.TryGetValue(itemInfo.ID, out favorGiftInfo);
            if (null == favorGiftInfo)
            {
                continue;
            }

            UIListItemContainer listItem = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero);

            GameObject listItemObj = ComUICtrl.CreateObj(listItem.gameObject, Vector3.zero, "ListObj", false);
            listItemObj.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            Goblin goblin = Goblin.Create(listItemObj.transform, "DaoJu", new Vector3(0, 5.49f, 0), gbd_comm.DaoJu);
            goblin.IgnoreClipping = false;
            goblin.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            // Cell 1 holds the gift icon (set below), cell 2 the grade frame, and cell 0 the
            // coloured outer frame.
            goblin.SetCellTexture(null, 1, 0);
            // The grade frame texture uses star - 1; for example, star 3 gives
            // "CommonBg/lv_kuang_128_2".
            string pierTextrue = "CommonBg/lv_kuang_128_" + (favorGiftInfo.star - 1);
            goblin.SetCellColor(Color.white, 2, 0);
            goblin.SetCellTexture(pierTextrue, 2, 0);

            string frameTexture = "EquipBG/type_1_0";
            // Star 1, or any value not in EquipStar, keeps the default frame "EquipBG/type_1_0".
            switch (favorGiftInfo.star)
            {
                case (int)EquipStar.Orange:
                    frameTexture = "EquipBG/type_3_2";
                    break;
                case (int)EquipStar.Purple:
                    frameTexture = "EquipBG/type_3_1";
                    break;
                case (int)EquipStar.Blue:
                    frameTexture = "EquipBG/type_1_1";
                    break;
            }
            goblin.SetCellColor(Color.white, 0, 0);
            goblin.SetCellTexture(frameTexture, 0, 0);

            NumberSprite numSprite = ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(11, -9.66f, -1f), "ImageNum/LevelNum", 40, NumberSprite.Align.Right);
            numSprite.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
            numSprite.GoblinIgnoreClip = false;
            numSprite.SetNumber("x" + itemNum.ToString());

            // Without a target card the icon is a plain texture, so gifts cannot be tapped.
            if (null == mTargetCard)
            {
                goblin.SetCellTexture("DaoJu/" + itemInfo.Image, 1, 0);
            }
            else
            {
                ComUICtrl.CreateImageButton(goblin.gameObject, new Vector3(0, 0, -1), "DaoJu/" + itemInfo.Image, () =>
                    {
                        // A card already at the full level gets a pop-up tip, and no request is
                        // sent.
                        if (favorFullLevel())
                        {
                            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.FavorabilityFull, 2.5f);
                            return;
                        }

                        // Saves the pre-gift progress before the request so the reply can animate
                        // the difference.
                        mLastFavorPercent = getNowFavorPercent();
                        WebRequestHelper.GiftGeneral(itemInfo.ID, mTargetCard.ID,
                                                     (JsonData msg) =>
                                                     {
                                                         if (msg.ContainsKey("addFavor"))
                                                         {
                                                             int addFavor = int.Parse((string)msg["addFavor"]);
                                                             // itemNum, listItem and numSprite are declared
                                                             // inside the loop, so each button's callback has its
                                                             // own copies, and the count goes down per gift type.
                                                             itemNum--;
                                                             if (itemNum <= 0)
                                                             {
                                                                 // The last unit removes the gift's row; otherwise
                                                                 // the label is updated and ScanChildren is called on
                                                                 // the item.
                                                                 mGiftScrollList.RemoveItem(listItem, true);
                                                             }
                                                             else
                                                             {
                                                                 numSprite.SetNumber("x" + itemNum.ToString());
                                                                 listItem.ScanChildren();
                                                             }
                                                             giftCallback(msg);
                                                         }
                                                     });
                    }
                                                             );
            }
            Goblin goblin_TextBg = Goblin.CreateSimple(listItemObj.transform, new Vector3(0, -8, -1), "JiangLi/txtbg");
            goblin_TextBg.IgnoreClipping = false;
            goblin_TextBg.transform.localScale = new Vector3(0.8f,0.6f, 1f);
            ComUICtrl.CreatText(listItemObj.gameObject, new Vector3(0, -8f, -2), "GiftName", itemInfo.Name, Color.white, FontSize.None);
            ComUICtrl.CreatText(listItemObj.gameObject, new Vector3(0, -13.2f, -1), "FavorableAdd", MLString.Favor + "+" + favorGiftInfo.addValue.ToString(),
                                Color.white, FontSize.None);

            mGiftScrollList.AddItem(listItem);
        }
        // Both arrows are shown only when the row has at least five gifts.
        bool anyGift = true;
        if (mGiftScrollList.Count < 5)
        {
            anyGift = false;
        }
        mGiftList_LeftArrow.gameObject.SetActive(anyGift);
        mGiftList_RightArrow.gameObject.SetActive(anyGift);

        // An empty row shows the no-gift tip; a non-empty one removes a tip left from an earlier
        // rebuild.
        if (mGiftScrollList.Count <= 0)
        {
            mNoneGiftTip = ComUICtrl.CreatText(mGiftScrollList.gameObject, new Vector3(0f, 5f, -2f)
                                    , "NoneGiftTip", MLString.NoneGiftTip, Color.white,FontSize.None, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center, 100f, 0, true);
        }
        else if (null != mNoneGiftTip)
        {
            Destroy(mNoneGiftTip.gameObject);
        }
    }

    private void updateTargetCard()
    {
        OneCardInfo cardInfo;
        // Looks the card up again by ID in the user's card data; if it is not found, nothing
        // changes.
        GameDataMng.UserInfo.cards.TryGetValue(mTargetCard.ID, out cardInfo);
        if (null == cardInfo)
        {
            return;
        }

        mTargetCard = cardInfo;
        // Writes the refreshed card back so later snaps to this index return it.
        mTargetCardList[mTargetCardIndex] = cardInfo;

        FavorTargetCardItem targetCardItem = mTargetCardScrollList.GetItem(mTargetCardIndex) as FavorTargetCardItem;
        // Updates the favour level shown on the card's scroll item and plays the floating-heart
        // particles.
        targetCardItem.setFavorText(mTargetCard.Flevel.ToString());

        mHeartFloatEffect.SetActive(true);
        mHeartFloatEffect.particleSystem.Play(true);
    }

    /// <summary>
    /// Flies a heart from the progress bar to the heart of the effect-list row at index Flevel - 1
    /// over 2.5 seconds, and then calls lightEffectListHeart by name.
    /// </summary>
    private void upgradeEffect()
    {
        Goblin goblin_Heart = Goblin.CreateSimple(mProgressObj.transform, new Vector3(0f, 0f, -1f), "Favor/heart");
        Vector3 flyToPos = new Vector3(20.46f, 63.16f, -30f);
        // Uses the first Goblin found under that row; if none is found, the fixed fallback
        // position above is used.
        Goblin listHeart = mFavorEffectScrollList.GetItem(mTargetCard.Flevel - 1).gameObject.GetComponentInChildren(typeof(Goblin)) as Goblin;
        if (null != listHeart)
        {
            flyToPos = listHeart.transform.position;
        }
        iTween.MoveTo(goblin_Heart.gameObject, iTween.Hash("position", flyToPos, "oncomplete", "lightEffectListHeart", "onCompleteTarget"
                                                    , gameObject, "oncompleteparams", goblin_Heart.gameObject, "time", 2.5f));
    }

    private void favorEffectScrollEnd()
    {
        // Runs only for a level-up that waited for the effect list to finish scrolling; the flag
        // is cleared first so it plays once.
        if (mUpgradeEffect)
        {
            mUpgradeEffect = false;
            upgradeEffect();
        }
    }

    void lightEffectListHeart(GameObject obj)
    {
        // Removes the flying heart and rebuilds the effect list, so the new level's row is drawn
        // in colour.
        Destroy(obj);
        updateGeneralFavorEffectList();
    }

    private void TargetCardChange()
    {
        // These null checks allow this to run from a snap that happens before the effect panel or
        // the progress bar is built.
        if (null != mFavorEffectScrollList)
        {
            updateGeneralFavorEffectList();
        }
        if (null != mProgressObj)
        {
            setProgressInfo();
        }
    }

    private bool favorFullLevel()
    {
        // The card is full when its level equals the number of favour config entries; for example,
        // with 10 entries, level 10 is full.
        return mTargetCard.Flevel == GameDataMng.GameInfo.SysFavorConfig.Count;
    }

    private float getNowFavorPercent()
    {
        // Must not be called for a full card, because the lookup of level Flevel + 1 has no entry
        // there; callers check favorFullLevel first.
        return mTargetCard.Flevel + ((float)mTargetCard.Favorability) / ((float)GameDataMng.GameInfo.SysFavorConfig[mTargetCard.Flevel + 1].needFavor);
    }

    private void newGuide()
    {
        // Runs the description guide; when it completes, the go-back guide points at the title's
        // right button and hides the light background until that guide ends. If this first check
        // returns true, the help dialog opens as well.
        if (GuidePage.CheckGuide(this, GuidePage.GuideType.Favor_Desc, null,
                                 () =>
                                 {
                                     if (GuidePage.CheckGuide(this, GuidePage.GuideType.Favor_GoBack, mTitle.RightBtn.Btn,
                                                              () => mLightBg.gameObject.SetActive(true)))
                                     {
                                         mLightBg.gameObject.SetActive(false);
                                     }
                                 }))
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.Favor_Help);
        }
    }
}
