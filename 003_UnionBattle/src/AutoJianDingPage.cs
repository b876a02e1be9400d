/*
 * Lets the player choose target cards and a level threshold for an automatic run, in a popup whose
 * result goes back to the JianDingPage held in Page. The caller sets EquipInfo, Page, ItemID and
 * then TargetCards before Start runs. ItemID picks a camp, and that camp filters both the incoming
 * targets and the cards offered in the strip. Start builds a horizontal snapping strip of deployed
 * cards and a grid of level buttons: tapping a card toggles it in _targetCards, and tapping a
 * level sets LevelThreshold. Confirm passes the selection and threshold to Page.SetAutoTarget,
 * cancel passes null and 1, and both close the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;


internal class AutoJianDingPage : PageBase {
    public OneEquipInfo EquipInfo;

    private ZhenYingType _zhengYing;
    /// <summary>
    /// Four specific item IDs each pin the filter to one camp; any other value, including 0, leaves
    /// it at All. Set this before TargetCards, because that setter reads the camp.
    /// </summary>
    public int ItemID{set{
            if(value == 19)_zhengYing = ZhenYingType.wu;
            else if(value == 20)_zhengYing = ZhenYingType.qun;
            else if(value == 21)_zhengYing = ZhenYingType.wei;
            else if(value == 22)_zhengYing = ZhenYingType.shu;
            else _zhengYing = ZhenYingType.All;
        }}

    private List<OneCardInfo> _targetCards = new List<OneCardInfo>();
    /// <summary>
    /// Refills the existing list instead of keeping the caller's list, and drops cards outside the
    /// chosen camp; null or empty input leaves the selection empty. With camp wei, a wu card passed
    /// in is skipped.
    /// </summary>
    public List<OneCardInfo> TargetCards{set{
            _targetCards.Clear();
            if(value == null || value.Count == 0)return;
            foreach(OneCardInfo card in value){
                if(_zhengYing != ZhenYingType.All &&
                    card.ZhengYing != _zhengYing)continue;
                _targetCards.Add(card);
            }
        }}


    /// <summary>
    /// 1-based level, while the level buttons are 0-based, so button i corresponds to
    /// LevelThreshold i + 1.
    /// </summary>
    public int LevelThreshold = 1;

    public JianDingPage Page;
    #region UI
    public override int BG_Top_Y{get{return MAIN_TOP;}}
    private Goblin _leftArrow;
    private Goblin _rightArrow;
    private UIScrollList _list;
    /// <summary>
    /// Strip index to show first: the first preselected card, or -1 when no card was preselected.
    /// </summary>
    private int _selectedIndex = -1;
    public override void Start()
    {
        base.Start();

        Goblin frame = Goblin.CreateSimple(transform,new Vector3(0f,11f,-1f),"CommonBg/MsgBoxBg_Big");

        //标题
        ComUICtrl.CreatText(frame.gameObject,new Vector3(0,60.85f,-1f),"Title",MLString.JianDing_Auto,Color.white,FontSize.SML,SpriteText.Anchor_Pos.Middle_Center);

        CreateCardUIs(frame.gameObject);
        CreateLevelUIs(frame.gameObject);

        //完成按钮
        ComUICtrl.CreateTexButton(
            frame.gameObject,
            new Vector3(-25.0f, -53.35f, -1f),
            () => {
                Page.SetAutoTarget(_targetCards, LevelThreshold);
                DestroySelf();
            },
            MLString.QUE_DING,
            "CommonBtnUI/button_H");

        ComUICtrl.CreateTexButton(
            frame.gameObject,
            new Vector3(25.0f,-53.35f, -1f),
            () => {
                // Cancel reports no targets and the lowest level rather than the edited selection.
                Page.SetAutoTarget(null, 1);
                DestroySelf();
            },
            MLString.QU_XIAO,
            "CommonBtnUI/button_H");
    }

    private void CreateCardUIs(GameObject parent){
        ComUICtrl.CreatText(parent, new Vector3(0, 48f, -1f), "TargetCard", MLString.JianDing_AutoTargetCard2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

        var list = ComUICtrl.CreateObj(parent, new Vector3(0, 28, -1f), "ListObj");
        list.transform.localScale = new Vector3(0.9f, 0.9f,1f);

        _list = ComUICtrl.CreateScrollList(list, Vector3.zero,
            "List", new Vector2(110, 25.0f), false, UIScrollList.ORIENTATION.HORIZONTAL, 2.5f);
        _list.spacingAtEnds = false;
        _list.snap = true;
        _list.AddItemSnappedDelegate(ItemSnapDelegate);
        Goblin.Create(list.transform, "black", new Vector3(0,0,0.5f), gbd_comm.JDAutoBg).transform.localScale = new Vector3(1.1f, 0.8f, 1f);
        //DigHole
        float yref = list.transform.localPosition.y + parent.transform.localPosition.y;
        Vector2 topLeft = new Vector2(-55, yref + 10);
        Vector2 bottomRight = new Vector2(55, yref - 10);
        ComUICtrl.DigSizeHole(gameObject, "CommonBg/MsgBoxBg_Big", new Vector3(0, 0, -10f), new Rect(0, 0, 575, 629), topLeft, bottomRight, false, true, true, false, 0.5f);
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -9.0f), new Rect(0, 0, 640, 960), topLeft, bottomRight, false, true, true, false, 0, true);

        // Only cards that pass CheckCard become items, so the strip can be shorter than usedCards.
        foreach(OneCardInfo card in GameDataMng.UserInfo.usedCards){
            AddItem(card);
        }

        if(_list.Count == 0){
            ComUICtrl.CreatText(list, new Vector3(0, 0, -1f), "EmptyTip", MLString.JianDing_AutoEmpty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);
        }
        else{
            // Centres a short strip by shifting it right by half the width of the missing slots,
            // one slot being a fifth of the viewable width. If that width is 110 and there are 3
            // items, the shift is 110 / 5 * 2 / 2 = 22.
            if(_list.Count <= 5){
                Vector3 pos = _list.transform.localPosition;
                pos.x += _list.viewableArea.x / 5.0f * (5 - _list.Count) / 2.0f;
                _list.transform.localPosition = pos;
            }

            _leftArrow = Goblin.CreateSimple(list.transform, new Vector3(-59.5f, 0, -10f), "CommonBtnUI/jiantou_small");
            _leftArrow.transform.Rotate(0, 0, 180f);
            _leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
            _rightArrow = Goblin.CreateSimple(list.transform, new Vector3(59.5f, 0, -10f), "CommonBtnUI/jiantou_small");
            _rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

            // With no preselected card, the first card is toggled on so at least one target
            // exists; otherwise the strip jumps to the first preselected card without changing the
            // selection.
            if(_selectedIndex == -1)
                SelectItem(0);
            else
                _list.ScrollToItem(_selectedIndex, 0);
        }
    }

    /// <summary>
    /// Greys and stops an arrow when there is nothing further to scroll to on that side, treating
    /// two items on each side of the snapped one as visible. With 8 items, index 3 enables both
    /// arrows, while index 5 reaches 8 - 3 and stops the right one. When both arrows run, the right
    /// one copies the left one's position mirrored and takes the opposite speed, so the two bob in
    /// step.
    /// </summary>
    private void ItemSnapDelegate(IUIListObject item){
        MoveUpDown arrowLeft = _leftArrow.GetComponent<MoveUpDown>();
        MoveUpDown arrowRight = _rightArrow.GetComponent<MoveUpDown>();

        if(_list.Count <= 5 || item.Index <= 2){
            arrowLeft.isStop = true;
            _leftArrow.SetGray();
        }
        else{
            arrowLeft.BeStart = true;
            _leftArrow.SetCommon();
        }

        if(_list.Count <= 5 || item.Index >= item.GetScrollList().Count - 3){
            arrowRight.isStop = true;
            _rightArrow.SetGray();
        }
        else if(arrowRight){
            arrowRight.BeStart = true;
            _rightArrow.SetCommon();
        }

        if(!arrowLeft.isStop && !arrowRight.isStop){
            Vector3 pos = arrowLeft.transform.localPosition;
            pos.x = -pos.x;
            arrowRight.transform.localPosition = pos;
            arrowRight.speed = -arrowLeft.speed;
        }
    }

    /// <summary>
    /// Each item's head action captures its own index, which equals the list count at the moment of
    /// adding because filtered-out cards add nothing.
    /// </summary>
    private void AddItem(OneCardInfo cardInfo){
        if(CheckCard(cardInfo.BaseCard)){
            int idx = _list.Count;
            var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            var card = ComUICtrl.CreateComponent<CardCommon>(item.transform, Vector3.zero);
            
            card.Selected = _targetCards.Contains(cardInfo);
            if(card.Selected && _selectedIndex == -1)_selectedIndex = idx;
            card.Init(cardInfo);
            if(card.Selected)card.SetCommon();
            else card.SetGray();
            card.transform.localScale = new Vector3(0.706f, 0.706f, 1f);
            card.HeadAct = () => {SelectItem(idx);};

            _list.AddItem(item);
        }
    }

    /// <summary>
    /// A card is offered only if it matches every Fate entry of the equipment; with no Fate at all,
    /// every non-null card passes and the camp check is never reached. Entry types 1 to 4 compare
    /// the card's grade, its arm's AID, its camp or its own ID against the entry's Params values,
    /// and any other type adds no restriction.
    /// </summary>
    private bool CheckCard(CardOrgAttr cardInfo)
    {
        if(cardInfo == null)return false;
        if(EquipInfo.EquipOrgAttr.Fate == null)return true;

        if (_zhengYing != ZhenYingType.All && cardInfo.ZhengYing != _zhengYing)
            return false;

        foreach (var pair in EquipInfo.EquipOrgAttr.Fate)
        {
            YuanCardRange yuan = pair.Value;
            switch (yuan.Type)
            {
                case 1:
                    if (!yuan.Params.ContainsValue(cardInfo.Grade))
                        return false;
                    break;
                case 2:
                    if (!yuan.Params.ContainsValue((int)GameDataMng.GameInfo.CardArm[cardInfo.ArmsID].AID))
                        return false;
                    break;
                case 3:
                    if (!yuan.Params.ContainsValue((int)cardInfo.ZhengYing))
                        return false;
                    break;
                case 4:
                    if (!yuan.Params.ContainsValue(cardInfo.ID))
                        return false;
                    break;
            }
        }
        return true;
    }

    /// <summary>
    /// Scrolls to the card at index and toggles it; out-of-range indices do nothing. Deselecting
    /// the last remaining target is refused with a tip, so this path never takes the selection from
    /// one card to zero.
    /// </summary>
    private void SelectItem(int index){
        if(index < 0 || index > _list.Count - 1)return;

        _list.ScrollToItem(_selectedIndex = index, 1.0f);

        for(int i = 0; i < _list.Count; i ++){
            UIListItemContainer item = _list.GetItem(i) as UIListItemContainer;
            if(item == null)continue;
            CardCommon[] temp = item.GetComponentsInChildren<CardCommon>(true);
            if(temp == null || temp.Length == 0)continue;
            CardCommon card = temp[0];

            if(i == index){
                if(card.Selected){
                    if(_targetCards.Count == 1){
                        ComUICtrl.CreatePopTip(MLString.JianDing_OneGeneralChooseLeast);
                    }else{
                        card.Selected = false;
                        _targetCards.Remove(card.CardInfo);
                        card.SetGray();
                    }
                }
                else{
                    card.Selected = true;
                    card.SetCommon();
                    _targetCards.Add(card.CardInfo);
                }
                break;
            }
        }
    }

    private void CreateLevelUIs(GameObject parent){
        ComUICtrl.CreatText(parent, new Vector3(0, 9.1228f, -1f), "TargetLevel", MLString.JianDing_SkillLevel, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

        // Lays the buttons out three per row, 37 apart, and moves down 16 after every third; the
        // first row starts at x -26.95 and later rows at -24. Buttons 0 to 2 therefore sit at x
        // -26.95, 10.05 and 47.05, and button 3 at -24.
        float x = -26.95f, y = -7.1455f;
        for(int i = 0; i < Page.Labels.Length; i ++){
            _btns.Add(CreateOneLevel(parent, i, new Vector3(x, y, -1f)));
            if(i % 3 == 2){
                x = -24.0f;
                y -= 16.0f;
            }
            else x += 37;
        }
        SelectLevel(LevelThreshold - 1);
    }

    private StateButton CreateOneLevel(GameObject parent, int index, Vector3 pos){
        var btn = ComUICtrl.CreateStateButton(
            parent,
            pos,
            "CommonBtnUI/Select",
            () => {SelectLevel(index);});

        SpriteText text = ComUICtrl.CreatText(btn.gameObject, new Vector3(-6.6f, 0), "BtnText",  Page.Labels[index], Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreateFadeBg(text.gameObject, 21.29f, 7).transform.localPosition = new Vector3(-6.6f, 0);

        return btn;
    }

    /// <summary>
    /// Filled in Labels order, so a button's position in this list is its level index.
    /// </summary>
    private List<StateButton> _btns = new List<StateButton>();
    private void SelectLevel(int index){
        LevelThreshold = index + 1;
        for(int i = 0; i < _btns.Count; i ++){
            StateButton btn = _btns[i];
            // State 2 marks the chosen level and state 1 marks the rest.
            btn.SetButtonState(i == index ? 2 : 1);
        }
    }
    #endregion
}
