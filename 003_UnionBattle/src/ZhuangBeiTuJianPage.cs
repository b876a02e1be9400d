/*
 * Displays the equipment catalogue in three tabs. Each tab is a horizontally snapping list of
 * pages, each page holding a 5×5 grid of icons, with a collected/total counter and page arrows.
 * Start groups all equipment by type into grade-sorted lists once. SetTabState then rebuilds the
 * list for the chosen tab through queued init actions: clear, build the pages, re-enable the
 * controls. During a build, _cnt, _tempNode and the two counters are shared by CreateOneNode and
 * both CreateOneEquip overloads, so items must be created in order.
 */
using UnityEngine;

class ZhuangBeiTuJianPage : PageBase
{
    /// <summary>
    /// Tab order matches the group keys 0, 1 and 2 filled in GetEquipGroups.
    /// </summary>
    string[] _tabNames = new string[] { MLString.EQUIP_ATTACKWEAPON, MLString.EQUIP_DEFENSEWEAPON, MLString.BAO_WU };
    /// <summary>
    /// Origin and spacing of the icon grid inside a page, used by the parameterless CreateOneEquip.
    /// </summary>
    const float XStart = -53.29146f;
    const float XDis = 26.478655f;
    const float YStart = 59.46371f;
    const float YDis = 26.5244f;

    TexStateButton[] _tabBtns;
    UIScrollList _scrollList;
    SpriteText _pageNumText;
    ImageButton _leftBtn;
    ImageButton _rightBtn;
    int _collectNum, _totalNum;
    /// <summary>
    /// Slot of the next icon within the current page, from 0 to 24. It resets to 0 whenever a new
    /// page container starts.
    /// </summary>
    int _cnt;
    /// <summary>
    /// The page container currently being filled. It is added to the list only when it is full or
    /// when the tab build ends.
    /// </summary>
    UIListItemContainer _tempNode;
    System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<EquipOrgAttr>> _equipGroup = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<EquipOrgAttr>>();

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();

        _scrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 4.899689f), "ScrollList", new Vector2(135, 146), false, UIScrollList.ORIENTATION.HORIZONTAL, 10);
        _scrollList.snap = true;
        _scrollList.AddItemSnappedDelegate(ItemSnappedDelegate);

        CreateBottomPart();
        CreateTitle();
        GetEquipGroups();
        CreateTabs();

        SetTabState(0);
    }


    void CreateBottomPart()
    {
        GameObject bottomPage = ComUICtrl.CreateObj(gameObject, new Vector3(0, -61.48865f), "BottomObj", false);

        _pageNumText = ComUICtrl.CreatText(bottomPage, Vector3.zero, "PageNum", string.Empty, Color.white, FontSize.BIG);


        // Each arrow moves one page from the snapped page. Their enabled state, set in
        // ItemSnappedDelegate, keeps the target index in range.
        _leftBtn = ComUICtrl.CreateImageButton(bottomPage, new Vector3(-55.13596f, 0), "CommonBg/jiantou", () => { _scrollList.ScrollToItem(_scrollList.SnappedItem.Index - 1, 1); });
        _leftBtn.transform.Rotate(0, 0, 180);
        _rightBtn = ComUICtrl.CreateImageButton(bottomPage, new Vector3(55.13596f, 0), "CommonBg/jiantou", () => { _scrollList.ScrollToItem(_scrollList.SnappedItem.Index + 1, 1); });
    }

    void ItemSnappedDelegate(IUIListObject item)
    {
        // The counter shows totals for the whole tab, so it reads the same on every page.
        _pageNumText.Text = string.Format(MLString.ShouJiDu, _collectNum, _totalNum);

        // This is checked before the index cases so that a single page, which is both first and
        // last, disables both arrows.
        if (_scrollList.Count == 1)
        {
            _leftBtn.controlIsEnabled = false;
            _rightBtn.controlIsEnabled = false;
        }
        else if (item.Index == 0)
        {
            _leftBtn.controlIsEnabled = false;
            _rightBtn.controlIsEnabled = true;
        }
        else if (item.Index == _scrollList.Count - 1)
        {
            _leftBtn.controlIsEnabled = true;
            _rightBtn.controlIsEnabled = false;
        }
        else
        {
            _leftBtn.controlIsEnabled = true;
            _rightBtn.controlIsEnabled = true;
        }
    }

    void GetEquipGroups()
    {
        var equipList = new System.Collections.Generic.List<EquipOrgAttr>();
        var weapList = new System.Collections.Generic.List<EquipOrgAttr>();
        var magicList = new System.Collections.Generic.List<EquipOrgAttr>();

        foreach (var kv in GameDataMng.GameInfo.Equip)
        {
            var equipOrg = kv.Value;

            // Type 1 goes to tab 0, type 3 to tab 1 and type 2 to tab 2. Any other type appears in
            // no tab.
            switch (equipOrg.Type)
            {
                case 1:
                    equipList.Add(equipOrg);
                    break;
                case 2:
                    magicList.Add(equipOrg);
                    break;
                case 3:
                    weapList.Add(equipOrg);
                    break;
            }
        }

        equipList.Sort(Compare);
        weapList.Sort(Compare);
        magicList.Sort(Compare);

        // 按照顺序添加到数据List里,Tabs按照装备，武器，宝具排序
        _equipGroup.Add(0, equipList);
        _equipGroup.Add(1, weapList);
        _equipGroup.Add(2, magicList);
    }

    int Compare(EquipOrgAttr equip1, EquipOrgAttr equip2)
    {
        // Sorts by descending grade. For grades 3 and 5 the result is 2, which places the grade-5
        // item first.
        return -equip1.Grade + equip2.Grade;
    }

    void CreateTitle()
    {
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHUANG_BEI_TU_JIAN, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }

    void CreateTabs()
    {
        GameObject tabObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 82.57422f, -200), "TabObj", false);

        _tabBtns = new TexStateButton[_tabNames.Length];
        for (int i = 0; i < _tabNames.Length; i++)
        {
            int temp = i;
            _tabBtns[i] = ComUICtrl.CreateTexStateButton(tabObj, new Vector3(-49.945f + 33.176f * i, 0), "CommonBtnUI/Tab", () => { SetTabState(temp); }, _tabNames[i]);
        }
    }

    void SetTabState(int tabIndex)
    {
        // Drops any init actions still queued from an earlier tab, so two builds do not
        // interleave.
        clearInitAction();

        // 设置Tabs
        foreach (var tab in _tabBtns)
        {
            tab.SetButtonState((int)StateButton.EBtnState.normal);
        }
        _tabBtns[tabIndex].SetButtonState((int)StateButton.EBtnState.click);

        // Tabs and arrows stay off until the last queued action re-enables them.
        BtnEnabled(false);

        // 按照Group数据设置滑动列表
        _cnt = 0;
        _collectNum = 0;
        _totalNum = 0;

        System.Collections.Generic.List<EquipOrgAttr> selectList = _equipGroup[tabIndex];

        addInitAction(() => _scrollList.ClearList(true));

        addInitAction(() =>
       {
           foreach (var equipInfo in selectList)
           {
               CreateOneEquip(equipInfo);
           }

           // A final page with 1 to 4 icons gets invisible placeholders to fill its first row. For
           // example, 27 items leave 2 on the second page, which is padded with 3 clear slots.
           if (_cnt < 5 && _cnt > 0)
           {
               for (int i = _cnt; i < 5; i++)
               {
                   EquipCommon equip = CreateOneEquip();
                   equip.Init(null, false, false);
                   equip.SetColor(Color.clear);
               }
           }

           // Adds the last, partly filled page, which CreateOneNode only pushes when a further
           // item arrives.
           if (_tempNode != null)
           {
               _scrollList.AddItem(_tempNode.gameObject);
           }
           _scrollList.ScrollToItem(0, 0);
       });

        addInitAction(() =>
       {
           BtnEnabled(true);
       });
    }
    void CreateOneEquip(EquipOrgAttr equipInfo)
    {
        if (equipInfo == null)
        {
            return;
        }

        CreateOneNode();

        EquipCommon equip = CreateOneEquip();
        var tempEquip = GameInfoHelp.GetOneEquipInfo(equipInfo);
        equip.Init(tempEquip, false, false);
        // Opening the detail page is followed by a half-second block on input.
        equip.HeadAct = () =>
        {
            HeadBtnCallback(tempEquip);
            MainMenuMeths.Inst.CreateTempDisableInputBtn(0.5f);
        };

        // Ownership decides both the collected count and the flags passed to the second Init.
        bool has = GameDataMng.UserInfo.userHasBeenEquips.ContainsKey(equipInfo.ID);
        if (has)
        {
            _collectNum++;
        }

        equip.Init(tempEquip, true, !has);
        _totalNum++;

        _cnt++;
    }
    EquipCommon CreateOneEquip()
    {
        // The grid slot comes from _cnt. For _cnt 7 that is column 2, row 1, at about (-0.33,
        // 32.94).
        EquipCommon equip = ComUICtrl.CreateComponent<EquipCommon>(_tempNode.transform, new Vector3(XStart + XDis * (_cnt % 5), YStart - YDis * (_cnt / 5), -1));
        equip.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        return equip;
    }

    void CreateOneNode()
    {
        // At each 25-item boundary the full container is pushed and a fresh one started. At _cnt 0
        // at the start of a build, only the fresh container is made.
        if (_cnt % 25 == 0)
        {
            if (_cnt != 0)
            {
                _scrollList.AddItem(_tempNode.gameObject);
            }
            _tempNode = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            _cnt = 0;
        }
    }

    protected void HeadBtnCallback(OneEquipInfo equipInfo)
    {
        if (equipInfo != null)
        {
            var obj = PagesRoot.CreatePage<EquipInfoUI>(false);
            obj.Init(equipInfo);
            obj.Enabled = false;
        }
    }

    void BtnEnabled(bool isEnabled)
    {
        foreach (var item in _tabBtns)
        {
            item.controlIsEnabled = isEnabled;
        }

        // Enabling touches only the tabs; the arrows are left to ItemSnappedDelegate.
        if (!isEnabled)
        {
            _leftBtn.controlIsEnabled = isEnabled;
            _rightBtn.controlIsEnabled = isEnabled;
        }
    }
}
