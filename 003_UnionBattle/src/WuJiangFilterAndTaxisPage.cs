/*
 * Popup page for filtering and sorting a card list, plus the comparer that does the sorting. Init
 * must run before Start, because SetBtnState reads FilterAndTaxisFactory. Start dims the screen
 * and builds a panel. On it go a grid of toggle buttons for the grade filters and, for each sort
 * type, a high-to-low and a low-to-high button. It then restores their states from saved arrays
 * fetched by the factory's keys, with its defaults as fallback. Confirming records the button
 * states, has the factory apply filter and comparer, runs the optional callback and destroys the
 * page.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class WuJiangComparer : IComparer<OneCardInfo>
{
    private string[] _attrName;
    private bool _isHighToLow = true;
    private static Dictionary<string, int> _map;
    /// <summary>
    /// Attribute names are tried in the given order, so the first name is the main sort key and
    /// later ones only break ties.
    /// </summary>
    public WuJiangComparer(bool isHighToLow, params string[] attrName)
    {
        _attrName = attrName;
        _isHighToLow = isHighToLow;
    }

	public int Compare(OneCardInfo card1, OneCardInfo card2)
	{
        int ret = 0;
        if (_attrName != null)
        {
            foreach (string p in _attrName)
            {
                // The check runs at the top of the loop, so the first name that tells the cards
                // apart decides; if every name ties, or _attrName is null, the result is 0.
                if (ret != 0)
                    break;
                // card2 minus card1 puts the higher value first; e.g. Level 10 against Level 7
                // gives 7-10 = -3, so the Level 10 card sorts first.
                ret = GetAttrValue(card2, p) - GetAttrValue(card1, p);
            }
        }

        // The sign of the whole result is flipped for low-to-high order.
        ret = _isHighToLow ? ret : -ret;

        return ret;
	}

    public static int GetAttrValue(OneCardInfo cardInfo, string attrName)
    {
        switch (attrName)
        {
            case "Role":
                // 这里转化一下。
                return cardInfo.OrgCardID - Mathf.Min(cardInfo.ComN, 4) * 200;
            case "OrgID":
                return cardInfo.OrgCardID;
            case "ID":
                return cardInfo.ID;
            case "Grade":
                return cardInfo.Grade;
            case "Level":
                return cardInfo.Level;
            case "Attack":
                return cardInfo.Attack;
            case "Defence":
                return cardInfo.Defence;
            case "HP":
                return cardInfo.HP;
            case "ZhengYing":
                return (int)cardInfo.ZhengYing;
            case "SkillIDLevel":
                return cardInfo.SkillLevel1;
            case "Soul":
                return cardInfo.Soul;
            case "InCardGroup":
                // UseStatus 1 scores 3, any status above 1 scores 2, and anything else scores 1,
                // so a high-to-low sort puts status 1 first.
                int useStatus = cardInfo.UseStatus;
                if (useStatus == 1)
                    return 3;  // 主将
                else if (useStatus > 1)
                    return 2;  // 副将
                else
                    return 1;  // 未使用
            case "Attack_Defence_HP":
                return cardInfo.Attack + cardInfo.Defence + cardInfo.HP;
            default:
                // An unknown name asserts and scores 0 for every card, so it never separates two
                // cards.
                MyDebug.Assert(false, "Error attrName: " + attrName);
                return 0;
        }
    }
}
 
/// <summary>
/// 主要是点击排序按钮弹出的界面
/// 对当前的列表进行排序和过滤显示
/// </summary>
class WuJiangFilterAndTaxisPage : FilterAndTaxisPage<OneCardInfo>
{
    /// <summary>
    /// Panel that parents every button and label, so CreateBg must run before CreateBtns.
    /// </summary>
    private Goblin _gbBg;
    /// <summary>
    /// Optional callback run on confirm, before the page is destroyed.
    /// </summary>
    public Action QueDingAct;
    public WuJiangFilterAndTaxisPage() { }
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    private string[] _filterArray;
    protected override string[] FilterArray
    {
        get
        {
            // Built once on first read; there are seven entries, and entry i becomes filter button
            // i.
            return _filterArray ?? (
                _filterArray = new string[]
                { 
                    MLString.WuaJiangFilter_LingXingWuJiang, 
                    MLString.WuJiangFilter_YiXingWuJiang, 
                    MLString.WuJiangFilter_ErXingWuJiang, 
                    MLString.WuJiangFilter_SanXingWuJiang, 
                    MLString.WuJiangFilter_SiXingWuJiang, 
                    MLString.WuJiangFilter_WuXingWuJiang, 
                    MLString.WuJiangFilter_LiuXingWuJiang
                });
        }
    }

    private string[] _taxisArray;
    protected override string[] TaxisArray
    {
        get
        {
            // Two sort types; each makes two buttons, so TaxisBtns ends up with four.
            return _taxisArray ?? (_taxisArray = new string[]
            {
                MLString.AN_PIN_ZHI_PAI_XU,
                MLString.AN_DENG_JI_PAI_XU,
            });
        }
    }

    protected override void CreateFilterBtns(string[] array)
    {
        // Buttons go three to a row, 37 units apart, and each new row is 15 units lower; e.g. i=2
        // ends the first row, so i=3 starts again at x -26.5432, y -18.
        float px = -26.5432f, py = -3f;
        for (int i = 0; i < array.Length; i++)
        {
            StateButton btn = CreatFilterBtn(i, new Vector3(px, py, -1));
            FilterBtns.Add(btn);
            ComUICtrl.CreatText(btn.gameObject, new Vector3(-7.244602f, 0f, 0), "ZhuangBeiXingJi", array[i], Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 24f, 0, true);
            if (i % 3 == 2)
            {
                px = -26.5432f;
                py -= 15;
            }
            else
                px += 37;
        }
    }

    protected override void CreateTaxisBtns(string[] array)
    {
        // Each sort type gets its own row, starting at y 39 and moving 15 units down per type.
        int linePY = 39;
        for (int i = 0; i < array.Length; i++)
        {
            // i*2 is the index of the pair's first button; its partner is i*2+1.
            CreateTaxisBtn(i * 2, new Vector3(-1.7284f, linePY, -1), array[i]);
            linePY -= 15;
        }
    }

    public void Init(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis,
        Action queDingAct = null)
    {
        // The factory is built around the list provider whose data will be filtered and sorted.
        FilterAndTaxisFactory = new WuJiangFilterAndTaxisFactory(iFilterAndTaxis);
        QueDingAct = queDingAct;
    }

    public override void Start()
    {
        base.Start();

        CreateBg();
        CreateBtns();

        // Runs after CreateBtns, because it indexes into FilterBtns and TaxisBtns.
        SetBtnState();
    }

    private void CreateBg()
    {
        ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);
        _gbBg = Goblin.CreateSimple(transform, new Vector3(0f, 11f, 1f), "CommonBg/MsgBoxBg_Big", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(0f, 60.85f, -1), "titleText", MLString.PAI_LIE_SHUN_XU, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
        Goblin.CreateSimple(_gbBg.transform, new Vector3(0f, 10.5f, -1), "CommonBg/Separator", null, GBE_Anchor.MiddleCenter);
    }

    private void CreateBtns()
    {        
        CreateFilterBtns(FilterArray);
        CreateTaxisBtns(TaxisArray);
        ComUICtrl.CreateTexButton(_gbBg.gameObject, new Vector3(-0f, -52f, -1f), DoBtnCallback, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
    }

    private StateButton CreatFilterBtn(int btnIndex, Vector3 pos)
    {
        // The lambda captures btnIndex, so each button toggles its own entry.
        StateButton btn = ComUICtrl.CreateStateButton(_gbBg.gameObject, pos, "CardGroupItem/ListSelect", () =>
            {
                SetFilterBtnState(btnIndex);
            }, string.Empty, FontSize.None);
        return btn;
    }

    private void SetFilterBtnState(int btnIndex)
    {
        // Toggles between states 1 and 2; a button in any other state is left unchanged.
        switch (FilterBtns[btnIndex].getState())
        {
            case 1:
                FilterBtns[btnIndex].SetButtonState(2);
                break;
            case 2:
                FilterBtns[btnIndex].SetButtonState(1);
                break;
        }
    }

    private void DoBtnCallback()
    {
        // Button states are handed to the base class first, so the factory applies the user's
        // latest choice.
        DetermineFilterState(FilterBtns);
        DetermineTaxisState(TaxisBtns);
        FilterAndTaxisFactory.SetFilterAndComparer();
        if (QueDingAct != null)
        {
            QueDingAct();
        }
        Destroy(gameObject);
    }

    private void CreateTaxisBtn(int btnIndex, Vector3 pos, string type)
    {
        GameObject btnObj = ComUICtrl.CreateObj(_gbBg.gameObject, pos, "TaxisBtnsObj");
        float btnObj_px = -50;
        // English labels start further left.
        if (GameConfig.Language == LanguageType.EN)
        {
            btnObj_px = -55.46542f;
        }
        ComUICtrl.CreatText(btnObj.gameObject, new Vector3(btnObj_px, 0f), "Type", type, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 40.0f, 0, true);
        // The buttons are added to TaxisBtns in creation order, so high-to-low lands at btnIndex
        // and low-to-high at btnIndex+1, matching the indexes their callbacks use.
        CreateTaxisBtn(btnObj, btnIndex, new Vector3(4.9691f, 0f), MLString.CONG_GAO_DAO_DI);
        CreateTaxisBtn(btnObj, btnIndex + 1, new Vector3(46.9691f, 0f), MLString.CONG_DI_DAO_GAO);
    }
    
    private void CreateTaxisBtn(GameObject parent, int btnIndex, Vector3 pos, string upOrDown)
    {
        StateButton btn = ComUICtrl.CreateStateButton(parent, pos, "CommonBtnUI/choose", () =>
            {
                SetTaxisBtnState(btnIndex);
            }, string.Empty, FontSize.None);
        ComUICtrl.CreatText(btn.gameObject, new Vector3(-6.073499f, 0.368103f), "ShengJiang", upOrDown, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 40.0f, 0, true);
        TaxisBtns.Add(btn);
    }

    /// <summary>
    /// 这里的state指的是整个按钮的state有: 未选择 选择
    /// </summary>
    private void SetTaxisBtnState(int btnIndex)
    {
        // Works as a radio group: every sort button is reset to 1, then only the chosen one is set
        // to 4.
        foreach (StateButton btn in TaxisBtns)
        {
            btn.SetButtonState(1);
        }
        TaxisBtns[btnIndex].SetButtonState(4);
    }

    private void SetBtnState()
    {
        // Saved states are read under the factory's keys, with the factory defaults used when
        // nothing is stored.
        SetFilterBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.FilterKey, FilterAndTaxisFactory.DefaultFilter));
        SetTaxisBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.TaxisKey, FilterAndTaxisFactory.DefaultTaxis));
    }

    private void SetFilterBtnsState(IList<int> array)
    {
        // The saved array must not be longer than FilterBtns, or the indexer throws.
        for (int i = 0; i < array.Count; i++)
        {
            FilterBtns[i].SetButtonState(array[i]);
        }
    }

    private void SetTaxisBtnsState(IList<int> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            // The first entry equal to 4 marks the chosen sort button; if there is none, the
            // buttons keep their initial state.
            if (array[i] == 4)
            {
                SetTaxisBtnState(i);
                break;
            }
        }
    }
}
