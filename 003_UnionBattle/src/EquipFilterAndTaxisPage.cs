/*
 * Builds a modal panel for choosing which equipment grades are shown and which single sort
 * applies, then hands that choice to a factory. Init must run before Start, because Start reads
 * the factory's keys and defaults to restore the saved button states. Start draws the dimmed
 * backdrop and box first, since every button is parented to that box. It then creates the grade
 * toggles, the paired sort buttons and the confirm button, and finally applies the saved states.
 * Confirming reads the buttons back into the factory, applies its filter and comparer, runs the
 * optional callback and destroys the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

internal class EquipFilterAndTaxisPage : FilterAndTaxisPage<OneEquipInfo>
{
    // Button states of the filter (grade shown or not) and sort (the one sort in use) buttons;
    // they are what the factory's saved arrays hold.
    private enum FilterState
    {
        Unchecked = 1,
        CheckedYes = 2,
    }

    private enum TaxisState
    {
        Unchecked = 1,
        Checked = 4,
    }

    protected Goblin GbBg;
    /// <summary>
    /// Optional callback that runs after the factory has applied the new filter and comparer and
    /// just before the panel is destroyed; when it is null, nothing runs.
    /// </summary>
    public Action QueDingAct;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    private string[] _filterArray;
    protected override string[] FilterArray
    {
        get
        {
            // Built once on first read and then cached. The order here is the order in which
            // filter buttons are created, so index i of the saved filter array applies to this
            // entry's button.
            return _filterArray ?? (_filterArray = new[]
            {
                MLString.EquipFilter_LingXingZhuangbei, 
                MLString.EquipFilter_YiXingZhuangbei, 
                MLString.EquipFilter_ErXingZhuangbei,
                MLString.EquipFilter_SanXingZhuangbei, 
                MLString.EquipFilter_SiXingZhuangbei,
                MLString.EquipFilter_WuXingZhuangbei,
            });
        }
    }

    private string[] _taxisArray;
    protected override string[] TaxisArray
    {
        get
        {
            // Cached like the filter list. Each entry becomes one row with two buttons, so the
            // number of sort buttons is twice this list's length.
            return _taxisArray ?? (_taxisArray = new[]
            {
                MLString.AN_PIN_ZHI_PAI_XU, 
                MLString.AN_DENG_JI_PAI_XU, 
            });
        }
    }

    protected override void CreateFilterBtns(string[] array)
    {
        var xPos = -26.5432f;
        var yPos = -12.5f;
        for (int i = 0; i < array.Length; i++)
        {
            var btn = CreateFilterStateBtn(i, new Vector3(xPos, yPos, -1));
            FilterBtns.Add(btn);
            var text = array[i];
            ComUICtrl.CreatText(btn.gameObject, new Vector3(-7.244602f, 0), "ZhuangBeiXingJi_" + i, text,
                 Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right,
                SpriteText.Alignment_Type.Left, 24, 0, true);

            // The toggles sit three to a row. x steps by 37 from -26.5432, so i = 0, 1 and 2 sit
            // at about -26.5, 10.5 and 47.5. At i = 2, x resets and y drops by 16, so the six
            // grades fill two rows.
            if (i%3 == 2)
            {
                xPos = -26.5432f;
                yPos -= 16;
            }
            else
            {
                xPos += 37f;
            }
        }
    }

    protected override void CreateTaxisBtns(string[] array)
    {
        var yPos = 37.5f;
        for (int i = 0; i < array.Length; i++)
        {
            // Sort type i owns button indices i*2 and i*2 + 1. These match the buttons' positions
            // in TaxisBtns, because CreateOnePaiBtn appends them in creation order; for example,
            // the second entry gets indices 2 and 3.
            CreateOneTypePaiBtn(i*2, new Vector3(-1.7284f, yPos, -1), array[i]);
            yPos -= 16;
        }

        // The separator at y 4.5 lies below the sort rows, which start at 37.5 and drop by 16 per
        // row, and above the filter toggles, which start at -12.5.
        Goblin.CreateSimple(GbBg.transform, new Vector3(0, 4.5f, -1),
            "CommonBg/Separator");
    }

    public void Init(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis, Action queDingAct = null)
    {
        FilterAndTaxisFactory = new EquipFilterAndTaxisFactory(iFilterAndTaxis);
        QueDingAct = queDingAct;
    }

    public override void Start()
    {
        base.Start();
        CreatBg();
        CreateBtns();
        SetBtnState();
    }

    private void CreatBg()
    {
        ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);

        GbBg = Goblin.CreateSimple(transform, new Vector3(0, 11, 1), "CommonBg/MsgBoxBg_Big", null,
            GBE_Anchor.MiddleCenter);

        ComUICtrl.CreatText(GbBg.gameObject, new Vector3(0, 60.85f, -1), "titleText", MLString.PAI_LIE_SHUN_XU,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0, true);

    }

    protected virtual void CreateBtns()
    {
        CreateFilterBtns(FilterArray);
        CreateTaxisBtns(TaxisArray);
        ComUICtrl.CreateTexButton(GbBg.gameObject, new Vector3(0, -52, -1), DoBtnCallback,
            MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center);
    }

    protected StateButton CreateFilterStateBtn(int btnIndex, Vector3 pos)
    {
        var btn = ComUICtrl.CreateStateButton(GbBg.gameObject, pos, "CardGroupItem/ListSelect",
            delegate { SetFilterBtnState(btnIndex); });
        return btn;
    }

    private void SetFilterBtnState(int btnIndex)
    {
        // Switches between the two filter states. A button in any other state is left as it is.
        switch (FilterBtns[btnIndex].getState())
        {
            case (int) FilterState.Unchecked:
                FilterBtns[btnIndex].SetButtonState((int) FilterState.CheckedYes);
                break;
            case (int) FilterState.CheckedYes:
                FilterBtns[btnIndex].SetButtonState((int) FilterState.Unchecked);
                break;
        }
    }

    protected virtual void DetermineBtns()
    {
        DetermineFilterState(FilterBtns);
        DetermineTaxisState(TaxisBtns);
    }

    private void DoBtnCallback()
    {
        DetermineBtns();
        // The button states must be read into the factory before it applies its filter and
        // comparer. The callback runs afterwards, so it sees the new settings.
        FilterAndTaxisFactory.SetFilterAndComparer();
        if (QueDingAct != null) QueDingAct();
        Destroy(gameObject);
    }

    protected void CreateOneTypePaiBtn(int btnIndex, Vector3 pos, string type)
    {
        var btns = ComUICtrl.CreateObj(GbBg.gameObject, pos, "PaiBtnsObj");

        ComUICtrl.CreatText(btns.gameObject, new Vector3(-50, 0), "Type", type,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Middle, 40, 0, true);

        // The CONG_GAO_DAO_DI button takes the even index and CONG_DI_DAO_GAO takes the odd one,
        // so the index modulo 2 gives the direction within a sort type.
        CreateOnePaiBtn(btns, btnIndex, new Vector3(4.9691f, 0),  MLString.CONG_GAO_DAO_DI);
        CreateOnePaiBtn(btns, btnIndex + 1, new Vector3(46.9691f, 0), MLString.CONG_DI_DAO_GAO);
    }

    private void CreateOnePaiBtn(GameObject parent, int btnIndex , Vector3 pos, string upOrDown)
    {
        var btn = ComUICtrl.CreateStateButton(parent, pos, "CommonBtnUI/choose",
            delegate { SetTaxisBtnState(btnIndex); });
        ComUICtrl.CreatText(btn.gameObject, new Vector3(-6.073499f, 0.368103f), "ShengJiang", upOrDown,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left, 100, 0, true);
        TaxisBtns.Add(btn);
    }

    private void SetTaxisBtnState(int btnIndex)
    {
        // Works like a radio group: every sort button is cleared before the chosen one is checked,
        // so exactly one stays checked.
        foreach (StateButton btn in TaxisBtns)
        {
            btn.SetButtonState((int) TaxisState.Unchecked);
        }
        TaxisBtns[btnIndex].SetButtonState((int) TaxisState.Checked);
    }

    protected virtual void SetBtnState()
    {
        // GetArray receives both the factory's storage key and its default, so a panel with
        // nothing saved yet shows the defaults.
        SetFilterBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.FilterKey, FilterAndTaxisFactory.DefaultFilter));
        SetTaxisBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.TaxisKey, FilterAndTaxisFactory.DefaultTaxis));
    }

    private void SetTaxisBtnsState(IList<int> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            // Only the first entry equal to Checked is applied. For example, a saved [1, 1, 4, 1]
            // checks button 2, the CONG_GAO_DAO_DI button of the second sort type. If no entry is
            // Checked, every sort button keeps the state it was created with.
            if (array[i] != (int) TaxisState.Checked) continue;
            SetTaxisBtnState(i);
            break;
        }
    }

    private void SetFilterBtnsState(IList<int> array)
    {
        // Saved values are applied by position as raw button states, so the array must not have
        // more entries than there are filter buttons.
        for (int i = 0; i < array.Count; i++)
        {
            FilterBtns[i].SetButtonState(array[i]);
        }
    }
}
