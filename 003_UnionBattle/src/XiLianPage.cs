/*
 * Lets the player pick a piece of equipment, refine it with one of four cost options, then accept
 * or cancel the result, and also spend a separate item through a YanMo dialog. Start builds only a
 * title bar and a placeholder button. The first equipment picked in ChooseEquipPage reaches
 * ChooseEquip, which builds the full layout through Start2 and destroys the placeholder. Every
 * later pick and every server reply calls ChooseEquip again to refresh texts, per-unit prices and
 * the button row. _webParam holds the selected cost option between SwitchSelectBtn and OnXiLian.
 * CreateBtnPart shows accept/cancel while the equipment has a nonzero PotentialAdd or FlawAdd, and
 * refine/YanMo otherwise.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
/// <summary>
/// 洗炼界面
/// </summary>
class XiLianPage : PageBase
{
    #region 参数
    /// <summary>
    /// Run by the back button when set; when null, the back button opens XunLianSelect instead.
    /// </summary>
    Action _returnAct;
    /// <summary>
    /// Equipment currently shown; null until the first pick. OnXiLian checks it for null, and the
    /// other action buttons exist only after Start2, which runs once it is set.
    /// </summary>
    OneEquipInfo _equipInfo;
    /// <summary>
    /// Placeholder shown before any pick; ChooseEquip treats its existence as the signal to run
    /// Start2 once and then destroys it.
    /// </summary>
    GameObject _emptyObj;
    /// <summary>
    /// Equipment slot in the attribute panel; ChooseEquip attaches the EquipCommon image under it.
    /// </summary>
    ImageButton _imageBtn;
    EquipCommon _equipImage;
    SpriteText _equipName;
    SpriteText _xiLianLevel;
    SpriteText _xiLianExp;
    /// <summary>
    /// Refine experience bar; Update turns its percent into the _xiLianExp text every frame.
    /// </summary>
    ProChanged2 _xiLianExpBar;
    /// <summary>
    /// Hidden by ShowAtt and shown by ResetAttr; Update only writes the percentage while it is
    /// active.
    /// </summary>
    GameObject _attrTextObj;
    SpriteText _minorAttr1;
    SpriteText _minorAttr2;
    SpriteText _minorAttrValue1;
    SpriteText _minorAttrValue2;
    SpriteText _minorAdd1;
    SpriteText _minorAdd2;
    SpriteText _potential;
    SpriteText _potentialValue;
    SpriteText _potentialAdd;
    SpriteText _flaw;
    SpriteText _flawValue;
    SpriteText _flawAdd;
    /// <summary>
    /// Index i here matches index i in _costTextList and in CostList, because CreateOneBtn adds to
    /// both in creation order.
    /// </summary>
    List<StateButton> _selectBtnList = new List<StateButton>();
    List<SpriteText> _costTextList = new List<SpriteText>();
    /// <summary>
    /// Per-single-refine prices for the current equipment's Grade, read by Cost.Amount; they stay
    /// at their earlier values (0 at first) when the Grade has no XiLianConfig.Cost entry.
    /// </summary>
    int _yuanBaoCostOne;
    int _yinLiangCostOne;
    /// <summary>
    /// Built on first read of CostList.
    /// </summary>
    List<Cost> _costList;//洗炼消费列表
    /// <summary>
    /// Index into CostList of the selected option; SwitchSelectBtn sets it and OnXiLian reads it.
    /// </summary>
    int _webParam = 0;//洗炼消费选择
    GameObject _selectBtnObj;
    SpriteText _curGold;
    SpriteText _curYuanBao;
    SpriteText _curXiLianShi;
    /// <summary>
    /// Refine/YanMo row and accept/cancel row; each is built once, and showing one hides the other.
    /// </summary>
    GameObject _oneBtnObj;
    GameObject _twoBtnObj;
    TexButton _yanMoBtn;
    /// <summary>
    /// YanMo limit for the equipment's Grade; null when YanMoConfig has no entry for it, in which
    /// case OnYanMo shows the limit-reached tip.
    /// </summary>
    YanMoLimit _yanMoLimit;
    #endregion

    /// <summary>
    /// Page background top uses the shared MAIN_TOP value.
    /// </summary>
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public Action ReturnAct
    {
        set { _returnAct = value; }
    }

    /// <summary>
    /// Builds the title bar and the placeholder; the rest of the layout waits for an equipment
    /// pick.
    /// </summary>
    public override void Start()
    {
        base.Start();
        // The help button opens a dialog with XiLian_Help; the back button runs _returnAct or
        // opens XunLianSelect.
        ComUICtrl.CreateTitle2(gameObject, -10, MLString.XiLian, MLString.QIU_ZHU, new Action(() =>
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.XiLian_Help, null, null, string.Empty);
        }), MLString.FAN_HUI, new Action(() =>
        {
            if (_returnAct != null)
            {
                _returnAct();
            }
            else
            {
                CreatePage<XunLianSelect>(true);
            }
        }));
        CreateEmpty(this.gameObject);
        GuidePage.CheckGuide(null, GuidePage.GuideType.XiLianDesc, null, null);
    }

    /// <summary>
    /// Builds the full layout; it must run after _equipInfo is set, because CreateSelectbtn fills
    /// cost texts and CreateBtnPart reaches ChangeYanMoBtnState, which reads _equipInfo.YanMoNum.
    /// </summary>
    void Start2()
    {
        ShowAtt(this.gameObject);
        ShowAttrMinor(this.gameObject);
        CreateSelectbtn(this.gameObject);
        CreateMoneyPart(this.gameObject);
        CreateBtnPart(this.gameObject, _equipInfo);
    }

    /// <summary>
    /// Placeholder: a blinking prompt button that opens the equipment chooser, with an add icon and
    /// a particle effect.
    /// </summary>
    void CreateEmpty(GameObject parent)
    {
        _emptyObj = ComUICtrl.CreateObj(parent, new Vector3(0, 13.5f, -1f), "EmptyObj");
        ImageButton b = ComUICtrl.CreateImageButton(_emptyObj, new Vector3(0, 0, -30f), "ZhuangBei/kuang", new Action(ImageBtnCallback), MLString.DIAN_JI_XUAN_ZE_ZHUANG_BEI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 36, 1f);
        b.spriteText.transform.localPosition = new Vector3(0, -10, -1);
        b.spriteText.gameObject.AddComponent<BlinkSprite>();
        Goblin.CreateSimple(b.transform, new Vector3(0, 0, -5), "MainPageInfo/icon_Add", null, GBE_Anchor.MiddleCenter);

        // The particle effect is attached only when the instantiated resource casts to GameObject;
        // useWorldSpace false keeps the particles in the placeholder's local space.
        GameObject lightObj = Instantiate(Resources.Load("Particles/Electricity")) as GameObject;
        if (lightObj != null)
        {
            lightObj.transform.parent = _emptyObj.transform;
            lightObj.transform.localPosition = new Vector3(0, 0, 5);
            ParticleEmitter particle = lightObj.GetComponent<ParticleEmitter>();
            particle.rndVelocity = new Vector3(50f, 50f, 50f);
            particle.minSize = 2f;
            particle.maxSize = 10f;
            particle.useWorldSpace = false;
        }
    }

    /// <summary>
    /// Upper panel: equipment slot, name, refine level, experience text and bar; the text group
    /// stays hidden until ResetAttr shows it.
    /// </summary>
    void ShowAtt(GameObject parent)
    {
        GameObject attrObj = ComUICtrl.CreateObj(parent, new Vector3(0, 16.55f, 0), "AttrObj");
        _imageBtn = ComUICtrl.CreateImageButton(attrObj, new Vector3(-39f, 49.7f, -1f), "ZhuangBei/kuang", new Action(ImageBtnCallback), MLString.DIAN_JI_XUAN_ZE_ZHUANG_BEI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 38, 1f);
        float nameX = -8;
        float otherY = 60;
        float otherY2 = 49;
        float otherY3 = 38;
        Goblin background = Goblin.CreateSimple(attrObj.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 440, 186), "Black", GBE_Anchor.MiddleCenter);
        background.transform.localPosition = new Vector3(22f, 49.74855f, 0f);
        background.SetCellColor(new Color(0f, 0f, 0f, 0.4f), 0, 0);
        _attrTextObj = ComUICtrl.CreateObj(attrObj, new Vector3(-8.8f, 0), "AttrTextObj");
        _equipName = ComUICtrl.CreatText(_attrTextObj, new Vector3(nameX, otherY, -1), "EquipName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);
        _xiLianLevel = ComUICtrl.CreatText(_attrTextObj, new Vector3(nameX, otherY2, -1), "XiLianLevelValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);
        _xiLianExp = ComUICtrl.CreatText(_attrTextObj, new Vector3(43, otherY3 + 0.3f, -1), "XiLianExpValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);

        Goblin expBackGround = Goblin.CreateSimple(_attrTextObj.transform, new Vector3(16, otherY3, -1), "RenWu/bar_short", null, GBE_Anchor.MiddleCenter);
        // The bar button sits under the bar background; ProChanged2 is then created and
        // initialised with it at 0.
        var _imgBgBtn = ComUICtrl.CreatUIProgressBarBtn(expBackGround.gameObject, new Vector3(0, 0, -1), "RenWu/bar_blue", 0f, ProgressBarType.blue);
        _xiLianExpBar = ComUICtrl.CreateComponent<ProChanged2>(attrObj.transform, Vector3.zero);
        _xiLianExpBar.Init(_imgBgBtn, 0, 0);
        _attrTextObj.SetActive(false);
    }

    /// <summary>
    /// Lower panel: each row chains name, value and change texts, each child placed at its parent's
    /// boundary.x + 1. The texts are empty here, so ResetMinorAttr must place them again after
    /// filling them.
    /// </summary>
    void ShowAttrMinor(GameObject parent)
    {
        Goblin attrMinorBg = Goblin.CreateSimple(parent.transform, gbd_ZhaoMu.Kuang, new Rect(0, 0, 584, 174), "MinorBg", GBE_Anchor.MiddleCenter);
        attrMinorBg.transform.localPosition = new Vector3(0, 20.5f, -1f);
        Goblin kuangTop = Goblin.CreateSimple(attrMinorBg.transform, new Vector3(0, 17.15f, -0.1f), "comm/kuang_top", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(kuangTop.gameObject, new Vector3(0, 0.35f, -1), "MinorTitleText", MLString.XiLian_FuShuXing, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        #region 属性文本
        float attrName1X = -50f;
        float pontialX = 12f;
        float ponitialY = 4.7f;
        // 4.7 - 9.4 = -4.7, so the second row mirrors the first about the panel centre.
        float flawY = ponitialY - 9.4f;
        _minorAttr1 = ComUICtrl.CreatText(attrMinorBg.gameObject, new Vector3(attrName1X, ponitialY, -1), "Attr1", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAttrValue1 = ComUICtrl.CreatText(_minorAttr1.gameObject, new Vector3(_minorAttr1.boundary.x + 1, 0, -1), "AttrValue1", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAdd1 = ComUICtrl.CreatText(_minorAttrValue1.gameObject, new Vector3(_minorAttrValue1.boundary.x + 1, 0, -1), "AttrAdd1", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        _minorAttr2 = ComUICtrl.CreatText(attrMinorBg.gameObject, new Vector3(attrName1X, flawY, -1), "Attr2", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAttrValue2 = ComUICtrl.CreatText(_minorAttr2.gameObject, new Vector3(_minorAttr2.boundary.x + 1, 0, -1), "AttrValue2", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAdd2 = ComUICtrl.CreatText(_minorAttrValue2.gameObject, new Vector3(_minorAttrValue2.boundary.x + 1, 0, -1), "AttrAdd2", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potential = ComUICtrl.CreatText(attrMinorBg.gameObject, new Vector3(pontialX, ponitialY, -1), "Potential", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potentialValue = ComUICtrl.CreatText(_potential.gameObject, new Vector3(_potential.boundary.x + 1, 0, -1), "PotentialValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potentialAdd = ComUICtrl.CreatText(_potentialValue.gameObject, new Vector3(_potentialValue.boundary.x + 1, 0, -1), "PotentialAdd", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        _flaw = ComUICtrl.CreatText(attrMinorBg.gameObject, new Vector3(pontialX, flawY, -1), "Flaw", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _flawValue = ComUICtrl.CreatText(_flaw.gameObject, new Vector3(_flaw.boundary.x + 1, 0, -1), "FlawValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _flawAdd = ComUICtrl.CreatText(_flawValue.gameObject, new Vector3(_flawValue.boundary.x + 1, 0, -1), "FlawAdd", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        #endregion
    }

    /// <summary>
    /// Formats a change value: 0 gives an empty string, type 1 gives a green tag and a plus sign,
    /// any other type a red tag with a plus only for positive values. For example (3, 2) gives
    /// "[#ff0000]+3" and (-2, 2) gives "[#ff0000]-2".
    /// </summary>
    string processStr(int value, int type)
    {
        if (value == 0)
        {
            return string.Empty;
        }
        else if (type == 1)
        {
            return "[#00ff00]+" + value;
        }
        else
        {
            if (value > 0)
                return "[#ff0000]+" + value;
            else
                return "[#ff0000]" + value;
        }

    }

    /// <summary>
    /// 选择方式，次数等信息列表
    /// </summary>
    List<Cost> CostList
    {
        get
        {
            // Order is fixed: 0 = 1×YinLiang, 1 = 1×YuanBao, 2 = 10×YinLiang, 3 = 10×YuanBao; the
            // buttons and _webParam depend on it. Each Cost keeps this page, so amounts use the
            // prices current at the time of the call.
            return _costList ?? (_costList = new List<Cost>()
            {
                new Cost(this, 1, CostType.YinLiang),
                new Cost(this, 1, CostType.YuanBao),
                new Cost(this, 10, CostType.YinLiang),
                new Cost(this, 10, CostType.YuanBao),
            });
        }
    }

    /// <summary>
    /// 创建选择按钮
    /// </summary>
    /// <param name="parent"></param>
    void CreateSelectbtn(GameObject parent)
    {
        // Built once; later calls only update visibility and cost texts.
        if (_selectBtnObj == null)
        {
            Goblin background = Goblin.CreateSimple(parent.transform, gbd_CommonBg.TextBg_59x508, new Rect(0, 0, 584, 184), "SelectBg", GBE_Anchor.MiddleCenter);
            background.transform.localPosition = new Vector3(0f, -21.5f, 0f);

            float firstBtn_X = -51f;
            float firstBtnText_X = -44f;
            float firstBtnItem_X = -33f;
            float firstItem_X = -11.5f;

            float secondBtn_X = 8.5f;
            float secondBtnText_X = 15f;
            float secondBtnItem_X = 26f;
            float secondItem_X = 45.5f;

            float firstText_Y = 3.25f;
            float secondText_Y = -10f;

            _selectBtnObj = ComUICtrl.CreateObj(background.gameObject, Vector3.zero, "SelectBtnObj");
            ComUICtrl.CreatText(background.gameObject, new Vector3(0, 13.5f, -1), "SelectTitle", MLString.XiLian_XuanZeFangShi, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
            // Format string whose {0} gets each option's Times, shown after an inline image.
            string itemIcon = "[img(DaoJu/xilianshi:0,1.117938,0.2679691,0.2679691)]{0}";
            //一次，银两
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, firstBtn_X, firstText_Y, firstBtnText_X, MLString.XiLian_YiCi, firstBtnItem_X, CostList[0].GetStr(), firstItem_X, string.Format(itemIcon, CostList[0].Times)));
            //一次，元宝
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, secondBtn_X, firstText_Y, secondBtnText_X, MLString.XiLian_YiCi, secondBtnItem_X, CostList[1].GetStr(), secondItem_X, string.Format(itemIcon, CostList[1].Times)));

            //十次，银两
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, firstBtn_X, secondText_Y, firstBtnText_X, MLString.XiLian_ShiCi, firstBtnItem_X, CostList[2].GetStr(), firstItem_X, string.Format(itemIcon, CostList[2].Times)));
            //十次，元宝
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, secondBtn_X, secondText_Y, secondBtnText_X, MLString.XiLian_ShiCi, secondBtnItem_X, CostList[3].GetStr(), secondItem_X, string.Format(itemIcon, CostList[3].Times)));
            // Starts with option 0 selected, which sets _webParam to 0 and highlights that button.
            _selectBtnList[0].ButtonCallBack();
        }
        if (_equipInfo == null)
        {
            _selectBtnObj.SetActive(false);
        }
        else
        {
            _selectBtnObj.SetActive(true);
            // Cost texts are rewritten because the per-unit prices change with the equipment's
            // Grade; a YinLiang price of 200 makes option 2 show 2000.
            _costTextList[0].Text = CostList[0].GetStr();
            _costTextList[1].Text = CostList[1].GetStr();
            _costTextList[2].Text = CostList[2].GetStr();
            _costTextList[3].Text = CostList[3].GetStr();
        }
    }

    /// <summary>
    /// Builds one option: a times label, a cost text and an item text, plus a select button.
    /// </summary>
    StateButton CreateOneBtn(GameObject parent,
        float x, float y,
        float x1, string str1,
        float x2, string str2,
        float x3, string str3)
    {
        // The list count is taken before the caller adds the returned button, so index equals this
        // button's future position; the click closure keeps it.
        int index = _selectBtnList.Count;
        ComUICtrl.CreatText(parent, new Vector3(x1, y, -1), "Times_" + index, str1, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        // The cost text is added here, so _costTextList gets its entry at the same index.
        _costTextList.Add(ComUICtrl.CreatText(parent, new Vector3(x2, y, -1), "Cost_" + index, str2, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true));
        ComUICtrl.CreatText(parent, new Vector3(x3, y, -1), "Items_" + index, str3, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        return ComUICtrl.CreateStateButton(parent, new Vector3(x, y, -1), "CommonBtnUI/Select", () =>
        {
            SwitchSelectBtn(index);
        }, string.Empty, FontSize.None, 100, 1, 1);
    }

    /// <summary>
    /// Marks the chosen button with state 2 and all others with state 1.
    /// </summary>
    void SwitchSelectBtn(int index)
    {
        _webParam = index;
        for (int i = 0; i < _selectBtnList.Count; ++i)
        {
            _selectBtnList[i].SetButtonState(i == index ? 2 : 1, 0);
        }
    }

    void CreateMoneyPart(GameObject parent)
    {
        GameObject rootObj = ComUICtrl.CreateObj(parent, new Vector3(0, -46.9f, -1), "MonetPart");
        _curGold = ComUICtrl.CreatText(rootObj, new Vector3(-60.3f, 0, -1), "CurGoldValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _curXiLianShi = ComUICtrl.CreatText(rootObj, new Vector3(0, 0, -1), "CurXiLianShiValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        _curYuanBao = ComUICtrl.CreatText(rootObj, new Vector3(60.3f, 0, -1), "CurYuanBaoValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        ResetMoneyPart();
    }

    /// <summary>
    /// TryGetValue leaves the count at 0 when key 36 is missing. Runs at creation and after refine
    /// and cancel replies.
    /// </summary>
    void ResetMoneyPart()
    {
        int xilianshi;
        GameDataMng.UserInfo.userItem.TryGetValue(36, out xilianshi);
        _curGold.Text = string.Format(MLString.XiLian_DangQianYinLiang, GameDataMng.UserInfo.Gold);
        _curXiLianShi.Text = string.Format(MLString.XiLian_DangQianXiLianShi, xilianshi);
        _curYuanBao.Text = string.Format(MLString.XiLian_DangQianYuanBao, GameDataMng.UserInfo.YuanBao);
    }

    /// <summary>
    /// Shows accept/cancel only when a chosen equipment has a nonzero PotentialAdd or FlawAdd;
    /// otherwise refine/YanMo.
    /// </summary>
    void CreateBtnPart(GameObject parent, OneEquipInfo equipInfo)
    {
        if (equipInfo != null&&(equipInfo.PotentialAdd!=0||equipInfo.FlawAdd!=0))
        {
            CreateTwoBtn(parent);
        }
        else
        {
            CreateOneBtn(parent);
        }
    }

    /// <summary>
    /// 创建洗炼和研磨按钮
    /// </summary>
    /// <param name="parent"></param>
    void CreateOneBtn(GameObject parent)
    {
        // Built once; later calls show it again and refresh the YanMo button.
        if (_oneBtnObj == null)
        {
            _oneBtnObj = ComUICtrl.CreateObj(parent, new Vector3(0, -59.73244f, -1), "OneBtnObj");
             ComUICtrl.CreateTexButton(_oneBtnObj, new Vector3(-30, 0, 0), OnXiLian, MLString.XiLian, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            _yanMoBtn = ComUICtrl.CreateTexButton(_oneBtnObj, new Vector3(30, 0, 0), OnYanMo, MLString.XiLian_YanMo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        }
        _oneBtnObj.SetActive(true);
        ChangeYanMoBtnState();
        if (_twoBtnObj != null)
        {
            _twoBtnObj.SetActive(false);
        }
    }

    /// <summary>
    /// Greys the YanMo button when the count under item key 39 is 0 or less, or when YanMoNum has
    /// reached useMax; with no limit found it depends on the item count alone.
    /// </summary>
    void ChangeYanMoBtnState()
    {
        int itemNum;
        GameDataMng.UserInfo.userItem.TryGetValue(39, out itemNum);
        if (itemNum <= 0 || (_yanMoLimit != null && _yanMoLimit.useMax <= _equipInfo.YanMoNum))
        {
            _yanMoBtn.SetGray();
        }
        else
        {
            _yanMoBtn.SetCommon();
        }
    }

    /// <summary>
    /// 创建放弃和接受按钮
    /// </summary>
    /// <param name="parent"></param>
    void CreateTwoBtn(GameObject parent)
    {
        // Built once; later calls only toggle which row is visible.
        if (_twoBtnObj == null)
        {
            _twoBtnObj = ComUICtrl.CreateObj(parent, new Vector3(0, -59.73244f, -1), "TwoBtnObj");
            ComUICtrl.CreateTexButton(_twoBtnObj, new Vector3(-30, 0, 0), OnAccept, MLString.XiLian_JieShou, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            ComUICtrl.CreateTexButton(_twoBtnObj, new Vector3(30, 0, 0), OnCancel, MLString.XiLian_QuXiao, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        }
        _twoBtnObj.SetActive(true);
        if (_oneBtnObj != null)
        {
            _oneBtnObj.SetActive(false);
        }

    }

    /// <summary>
    /// 选择武器
    /// </summary>
    void ImageBtnCallback()
    {
        // The chooser opens with the current equipment preselected; its callback refreshes this
        // page and then destroys the chooser.
        var page = this.CreatePage<ChooseEquipPage>(false);
        page.Title = MLString.XiLian_ListTitle;
        page.SelectCard = _equipInfo;
        page.Init((equipinfo)=>
            {
                ChooseEquip(equipinfo);
                if (equipinfo.CanXiLian())
                {
                    XiLianExpInfo expInfo;
                    // With no ExpConfig entry for the level, the bar keeps its current value.
                    if (GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(equipinfo.XiLianLevel, out expInfo))
                    {
                        // A needExp of 0 is shown as a full bar; otherwise XiLianExp 30 with
                        // needExp 120 gives 0.25.
                        if (expInfo.needExp == 0)
                        {
                            _xiLianExpBar.Bar.ProgressValue = 1;
                        }
                        else
                        {
                            // _equipInfo already points to the picked equipment, since ChooseEquip
                            // ran first.
                            float value = (float)_equipInfo.XiLianExp / (float)expInfo.needExp;
                            _xiLianExpBar.Init(value, value);
                        }
                    }
                }
                else
                {
                    // Equipment that fails CanXiLian shows a full bar.
                    _xiLianExpBar.Init(1, 1);
                }
                GameObject.Destroy(page.gameObject);
            });
    }

    /// <summary>
    /// Central refresh, used both for a new pick and after every server reply for the same
    /// equipment.
    /// </summary>
    void ChooseEquip(OneEquipInfo equipInfo)
    {
        MyDebug.Assert(!(equipInfo == null), "Equip choosed is null");
        _equipInfo = equipInfo;
        // TryGetValue sets _yanMoLimit to null when the Grade is missing.
        GameDataMng.GameInfo.XiLianConfig.YanMoConfig.TryGetValue(equipInfo.Grade, out _yanMoLimit);
        // Only while the placeholder exists: Start2 builds the layout, then the placeholder is
        // destroyed so later calls skip this block.
        if (_emptyObj != null)
        {
            Start2();
            Destroy(_emptyObj);
        }
        // The equipment image is created once and reinitialised on each call.
        if (_equipImage == null)
        {
            _equipImage = ComUICtrl.CreateComponent<EquipCommon>(_imageBtn.transform, new Vector3(0, 0, -2));
            _equipImage.transform.localScale = new Vector3(1.405153f, 1.422718f, 1);
        }
        _equipImage.Init(equipInfo, false, false);
        ResetAttr(equipInfo);
        ResetMinorAttr(equipInfo);
        // Per-unit prices must be set before CreateSelectbtn, which formats the cost texts from
        // them.
        if (GameDataMng.GameInfo.XiLianConfig != null)
        {
            if (GameDataMng.GameInfo.XiLianConfig.Cost != null && GameDataMng.GameInfo.XiLianConfig.Cost.ContainsKey(_equipInfo.Grade))
            {
                XiLianCost cost = GameDataMng.GameInfo.XiLianConfig.Cost[_equipInfo.Grade];
                _yuanBaoCostOne = cost.YuanBao;
                _yinLiangCostOne = cost.Gold;
            }
        }
        CreateSelectbtn(this.gameObject);
        CreateBtnPart(this.gameObject, equipInfo);
    }

    /// <summary>
    /// Shows the text group and writes the name with level, and the refine level with Addition.
    /// </summary>
    void ResetAttr(OneEquipInfo equipInfo)
    {
        _attrTextObj.SetActive(true);
        _equipName.Text = string.Format("{0}(Lv{1})", equipInfo.Name, equipInfo.Level);
        _xiLianLevel.Text = string.Format(MLString.XiLian_XiLianDengJi, equipInfo.XiLianLevel, equipInfo.Addition);
    }

    /// <summary>
    /// Fills the lower panel, then places each value and change text again from its parent's new
    /// width so that longer texts do not overlap.
    /// </summary>
    void ResetMinorAttr(OneEquipInfo equipInfo)
    {
        _minorAttr1.Text = equipInfo.MinorAttr1.GetMinorAttr1().Name + ":";
        _minorAttr2.Text = equipInfo.MinorAttr2.GetMinorAttr1().Name + ":";
        _minorAttrValue1.Text = string.Empty + equipInfo.MinorAttrValue1;
        _minorAttrValue2.Text = string.Empty + equipInfo.MinorAttrValue2;
        _potential.Text = MLString.XiLian_QianLi + ":";
        _potentialValue.Text = equipInfo.Potential.ToString();
        _flaw.Text = MLString.XiLian_XiaCi + ":";
        _flawValue.Text = equipInfo.Flaw.ToString();
        // Value changes use type 1 (green); Potential and Flaw changes use type 2 (red).
        _minorAdd1.Text = processStr(equipInfo.MinorAdd1, 1);//为0时显示为空
        _minorAdd2.Text = processStr(equipInfo.MinorAdd2, 1);
        _potentialAdd.Text = processStr(equipInfo.PotentialAdd, 2);
        _flawAdd.Text = processStr(equipInfo.FlawAdd, 2);
        //防止文本位置发生错误
        _minorAttrValue1.transform.localPosition = new Vector3(_minorAttr1.boundary.x + 1, 0, -1);
        _minorAdd1.transform.localPosition = new Vector3(_minorAttrValue1.boundary.x + 1, 0, -1);
        _minorAttrValue2.transform.localPosition = new Vector3(_minorAttr2.boundary.x + 1, 0, -1);
        _minorAdd2.transform.localPosition = new Vector3(_minorAttrValue2.boundary.x + 1, 0, -1);
        _potentialValue.transform.localPosition = new Vector3(_potential.boundary.x + 1, 0, -1);
        _potentialAdd.transform.localPosition = new Vector3(_potentialValue.boundary.x + 1, 0, -1);
        _flawValue.transform.localPosition = new Vector3(_flaw.boundary.x + 1, 0, -1);
        _flawAdd.transform.localPosition = new Vector3(_flawValue.boundary.x + 1, 0, -1);
    }

    /// <summary>
    /// Writes the bar percent every frame; GetPercent 0.456 gives Math.Round(45.6) = 46, shown as
    /// "46%".
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (_attrTextObj != null && _attrTextObj.activeSelf)
        {
            _xiLianExp.Text = System.Math.Round(_xiLianExpBar.GetPercent() * 100) + "%";
        }
    }

    /// <summary>
    /// Opens the same help dialog as the title's help button.
    /// </summary>
    void SkillDesc()
    {
        ComUICtrl.CreateDialogTip(gameObject, MLString.XiLian_Help, null, null, string.Empty);
    }

    /// <summary>
    /// Same back behaviour as the title's back button.
    /// </summary>
    void GoBack()
    {
        if (_returnAct != null)
        {
            _returnAct();
        }
        else
        {
            CreatePage<XunLianSelect>(true);
        }
    }

    /// <summary>
    /// One refine option: a repeat count and a currency, with the amount worked out from the owning
    /// page's current prices.
    /// </summary>
    class Cost
    {
        public Cost(XiLianPage page, int times, CostType costType)
        {
            _page = page;
            _times = times;
            _costType = costType;
        }

        int _times;

        public int Times
        {
            get { return _times; }
        }

        XiLianPage _page;

        /// <summary>
        /// For example, times 10 with _yinLiangCostOne 150 gives 1500; YuanBao uses _yuanBaoCostOne
        /// instead.
        /// </summary>
        int Amount
        {
            get
            {
                if (_costType == CostType.YuanBao)
                {
                    return _times * _page._yuanBaoCostOne;
                }
                return _times * _page._yinLiangCostOne;
            }
        }

        CostType _costType;

        public CostType CostType
        {
            get { return _costType; }
        }

        public string GetStr()
        {
            return getStr(Amount, _costType);
        }

        public bool CheckMoney()
        {
            return checkMoney(Amount, _costType);
        }

        /// <summary>
        /// 检查是否满足洗炼条件
        /// </summary>
        public int CheckPotential(OneEquipInfo equipInfo)
        {
            if(equipInfo==null)
            {
                return -1;
            }
            if (this.CostType == CostType.YuanBao)
            {
                if( equipInfo.Flaw>0|| equipInfo.Potential>0)
                {
                    return 1;
                }
            }
            if (this.CostType == CostType.YinLiang && equipInfo.Potential > 0)
            {
                return 2;
            }
            return -1;
        }

        /// <summary>
        /// Any other currency leaves the tip empty.
        /// </summary>
        public void LackOfMoneyTip()
        {
            string tip = string.Empty;
            if (_costType == CostType.YuanBao)
            {
                tip = MLString.XiLian_LackOfYuanBao;
            }
            else if (_costType == CostType.YinLiang)
            {
                tip = MLString.XiLian_LackOfYinLiang;
            }
            ComUICtrl.CreatePopTip(tip);
        }

        /// <summary>
        /// Logs an error and returns an empty string for a currency that is neither YuanBao nor
        /// YinLiang.
        /// </summary>
        string getStr(int amount, CostType costType)
        {
            if (costType == CostType.YuanBao)
            {
                return string.Format(MLString.XiLian_YuanBaoFormat, amount);
            }
            if (costType == CostType.YinLiang)
            {
                return string.Format(MLString.XiLian_YinLiangFormat, amount);
            }
            MyDebug.LogError("Error with money CostType : " + costType);
            return string.Empty;
        }

        /// <summary>
        /// Compares the player's current balance in that currency with the amount; other currencies
        /// log an error and fail.
        /// </summary>
        bool checkMoney(int amount, CostType type)
        {
            if (type == CostType.YuanBao)
            {
                return GameDataMng.UserInfo.YuanBao >= amount;
            }
            else if (type == CostType.YinLiang)
            {
                return GameDataMng.UserInfo.Gold >= amount;
            }
            MyDebug.LogError("Error with money CostType : " + type);
            return false;
        }


        /// <summary>
        /// The count under item key 36 must be at least Times, so the 10× options need 10.
        /// </summary>
        public bool CheckItem()
        {
            int useItem;
            GameDataMng.UserInfo.userItem.TryGetValue(36, out useItem);
            return useItem >= Times;
        }
    }

    /// <summary>
    /// 洗炼请求
    /// </summary>
    void OnXiLian()
    {
        if (_equipInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_XuanZeZhuangBei);
            return;
        }
        // Option picked through SwitchSelectBtn.
        Cost cost = CostList[_webParam];
        if (_equipInfo.Potential <= 0 && _equipInfo.Flaw <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_BuNengXiLian);
            return ;
        }
        // A single refine needs 0 and a 10× refine needs 10 × 5 = 50.
        int needPoten = (cost.Times == 1 ? 0 : cost.Times) * 5;
        // YinLiang counts Potential alone: Potential 40 fails a 10× refine because 40 < 50.
        if (cost.CostType == CostType.YinLiang&&_equipInfo.Potential<needPoten)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_QianLiBuZu);
            return;
        }
        // YuanBao counts Potential plus Flaw: 30 + 25 = 55 passes a 10× refine.
        if (cost.CostType==CostType.YuanBao&&_equipInfo.Potential+_equipInfo.Flaw<needPoten)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_QianLiXiaCiBuZu);
            return;
        }
        //如果是银两消费方式，则需要检查装备的潜力属性是否为0
        if (cost.CostType == CostType.YinLiang && _equipInfo.Potential <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_YuanBaoXiLian);
            return;
        }
        //如果是元宝消费方式，检查装备的瑕疵和潜力属性是否都为0
        else if (cost.CostType == CostType.YuanBao && _equipInfo.Potential <= 0 && _equipInfo.Flaw <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_BuNengXiLian);
            return;
        }

        // The item count is checked before money, so lacking both shows the item tip.
        if (!cost.CheckItem())
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_XiLianDanBuZu);
            return;
        }
        if (!cost.CheckMoney())
        {
            cost.LackOfMoneyTip();
            return;
        }
        // Sends the equipment ID, the currency as an int and the count; OnXiLianResult refreshes
        // the page.
        WebRequestHelper.XiLian(OnXiLianResult, _equipInfo.ID, (int)cost.CostType, cost.Times);
    }

    /// <summary>
    /// Needs at least one item under key 39 and remaining uses below useMax; then it opens a modal
    /// dialog to choose how many to use.
    /// </summary>
    void OnYanMo()
    {
        int itemNum;
        GameDataMng.UserInfo.userItem.TryGetValue(39, out itemNum);
        if (itemNum > 0)
        {
            if (_yanMoLimit != null && _yanMoLimit.useMax > _equipInfo.YanMoNum)
            {
                GameObject obj = ComUICtrl.CreateObj(this.gameObject, default(Vector3), "Dailog");
                // 640×960 converted by UIManager.ScreenPos2LocalPos; the dim background button
                // covers that area centred on the page.
                float width = 640 / UIManager.ScreenPos2LocalPos;
                float height = 960 / UIManager.ScreenPos2LocalPos;
                float pageZValue = -501;
                UIButton _bg = ComUICtrl.CreateBGButton(obj, new Rect(-width * 0.5f, -height * 0.5f, width, height), null, 0.7f);
                _bg.transform.localPosition = new Vector3(0, 0, pageZValue);

                Goblin bg = Goblin.Create(obj.transform, "UseItemBg", new Vector3(0, 0, pageZValue - 2), gbd_CommonBg.UseItem);
                ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 31.25f, -1), "TipText", MLString.XiLian_YanMo, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99);
                // Initial tip text for using 1 item, with the owned count, addQL and the remaining
                // uses.
                SpriteText contentText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-49.25f, 18.5f, -1), "contentText", string.Format(MLString.XiLian_YanMoTip, 1, itemNum, _yanMoLimit.addQL, _yanMoLimit.useMax - _equipInfo.YanMoNum), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 99, 0, true);

                int buttonY = -26;
                NumberButton useNumber = MyPanelBase.CreatePanel<NumberButton>(bg.transform, new Vector3(0, -9, -1));
                // Maximum is the smallest of 99, the owned count and the remaining uses: 5 owned,
                // useMax 10, YanMoNum 7 gives 3.
                useNumber.Init(1, Mathf.Min(99, itemNum, _yanMoLimit.useMax - _equipInfo.YanMoNum), 1);
                useNumber.NumBerChangeDelegate = () =>
                {
                    // Rewrites the tip with the chosen count, the gain addQL × count, and the
                    // unchanged owned and remaining values.
                    contentText.Text = string.Format(MLString.XiLian_YanMoTip, useNumber.Num, itemNum, _yanMoLimit.addQL * useNumber.Num, _yanMoLimit.useMax - _equipInfo.YanMoNum);
                };
                ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(41.5f, -9.15f, -1), "CommonBtnUI/bottonjia_max", () =>
                {
                    // Jumps the count to its maximum.
                    useNumber.Num = useNumber.NumberMax;
                }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
                ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-25, buttonY, -1), () =>
                {
                    // The dialog closes before the request; on success the lower panel and the
                    // YanMo button state are refreshed.
                    Destroy(obj);
                    new WebRequest("userEquip", "equipYanMo", (msg) =>
                    {
                        ComUICtrl.CreatePopTip(MLString.XiLian_YanMoChengGong);
                        ResetMinorAttr(_equipInfo);
                        ChangeYanMoBtnState();
                    }, "EquipID", _equipInfo.ID.ToString(), "ItemNum",useNumber.Num.ToString());
                }, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
                ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(25, buttonY, -1), () =>
                {
                    Destroy(obj);
                }, MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_YanMoDaoShangXian);
            }
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_YanMoYuBuZu);
        }
        
    }

    /// <summary>
    /// 记录接受前的信息
    /// </summary>
    class XiLianPage_RecordBefore
    {
        /// <summary>
        /// Snapshot taken in OnAccept before the confirm request, so the reply can be compared with
        /// the earlier level and experience.
        /// </summary>
        public bool isExpChange;
        public int levelLast;
        public int expLast;
        public XiLianExpInfo lastExpInfo;
    }

    /// <summary>
    /// 接受洗炼
    /// </summary>
    void OnAccept()
    {
        // Records level, experience, that level's ExpConfig entry and CanXiLian before sending
        // confirm code 1.
        XiLianPage_RecordBefore _recordBefore = new XiLianPage_RecordBefore();
        _recordBefore.levelLast = _equipInfo.XiLianLevel;
        _recordBefore.expLast = _equipInfo.XiLianExp;
        GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(_recordBefore.levelLast, out _recordBefore.lastExpInfo);
        _recordBefore.isExpChange = _equipInfo.CanXiLian();
        WebRequestHelper.XiLianConfirm(_equipInfo.ID, 1, (msg) =>
        {
            if (_recordBefore.isExpChange)
            {
                XiLianExpInfo temp;
                GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(_equipInfo.XiLianLevel, out temp);
                float change;
                // Progress is level plus the experience fraction. From level 2 at 60/120 (2.5) to
                // level 3 at 30/100 (3.3) gives 0.8; when the new level's needExp is 0, the new
                // value is the level alone.
                if (temp.needExp == 0)
                {
                    change = (_equipInfo.XiLianLevel - (_recordBefore.levelLast + (float)_recordBefore.expLast / (float)_recordBefore.lastExpInfo.needExp));
                }
                else
	            {
		            change = _equipInfo.XiLianLevel + ((float)_equipInfo.XiLianExp / (float)temp.needExp) - (_recordBefore.levelLast + (float)_recordBefore.expLast / (float)_recordBefore.lastExpInfo.needExp);
	            }
                // The difference is handed to the bar as PercentAdd.
                _xiLianExpBar.PercentAdd = change;
            }
            // Refreshes texts and buttons from the equipment after the reply.
            ChooseEquip(_equipInfo);
            CreateBtnPart(this.gameObject, _equipInfo);
        });
    }

    /// <summary>
    /// 取消重洗
    /// </summary>
    void OnCancel()
    {
        // Sends confirm code 2 instead of OnAccept's 1; OnCancelResult refreshes the page.
        WebRequestHelper.XiLianConfirm(_equipInfo.ID, 2, OnCancelResult);
    }

    /// <summary>
    /// After a refine reply, refreshes the balances and the equipment views; CreateBtnPart switches
    /// to accept/cancel when the equipment now has a nonzero PotentialAdd or FlawAdd.
    /// </summary>
    void OnXiLianResult(JsonData msg)
    {
        ResetMoneyPart();
        ChooseEquip(_equipInfo);
        CreateBtnPart(this.gameObject, _equipInfo);
    }

    /// <summary>
    /// Same refresh as after a refine, so the balances and the equipment views match the state
    /// after cancelling.
    /// </summary>
    void OnCancelResult(JsonData msg)
    {
        ResetMoneyPart();
        ChooseEquip(_equipInfo);
        CreateBtnPart(this.gameObject, _equipInfo);
    }
}
