/*
 * Base for scrolling equipment list pages that act as their own filter and sort source: the
 * factory is built around this page, so its saved filter and comparer feed GetValidList and
 * Comparer here. Start applies those settings, builds the title bar with the sort and back
 * buttons, and asks the subclass for the scroll list. The sort button opens a panel; its confirm
 * rebuilds the list, plays the slide-in effect and then calls the QueDingAct hook. Subclasses
 * supply the list and one node per item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public abstract class EquipListPageBase<T> : FilterAndTaxisProxy<OneEquipInfo> where T : EquipNodeProxyBase
{
    protected const float CommonDelta = 1.2f;
    public virtual string Title
    {
        get;
        set;
    }

    protected virtual string RightText
    {
        get
        {
            return MLString.FAN_HUI;
        }
    }

    protected virtual System.Action RightButtonCallback
    {
        get
        {
            return FanHuiCallback;
        }
    }

    protected virtual string LeftText
    {
        get
        {
            return MLString.PAI_XU;
        }
    }

    protected virtual System.Action LeftButtonCallback
    {
        get
        {
            return PaiXuCallback;
        }
    }


    private EquipFilterAndTaxisFactory factory;
    protected virtual EquipFilterAndTaxisFactory Factory
    {
        get
        {
            // Created on first read, with this page as the factory's filter and sort source.
            if (factory == null)
            {
                factory = new EquipFilterAndTaxisFactory(this);
            }
            return factory;
        }
    }

    protected UIEffectList ScrollList;

    public OneEquipInfo SelectCard
    {
        get
        {
            return mSelectedCard;
        }
        set
        {
            mSelectedCard = value;
        }
    }
    protected OneEquipInfo mSelectedCard;

    public override void Start()
    {
        base.Start();
        // Applied before any list is built, so a list created later already uses the saved filter
        // and order.
        Factory.SetFilterAndComparer();
        ComUICtrl.CreateTitle2(gameObject, -200, Title, LeftText, LeftButtonCallback, RightText,
            RightButtonCallback, FontSize.TITLE);
        ScrollList = CreateScrollList();
    }

    protected abstract UIEffectList CreateScrollList();

    protected abstract T CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp);

    protected virtual void PaiXuCallback()
    {
        var page = CreatePage<SortEquipFilterAndTaxisPage>();
        page.Init(this, delegate 
        {
            CreateList();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
            QueDingAct();
        });
    }

    protected virtual void QueDingAct()
    {
    }
    protected virtual void CreateList()
    {
        ScrollList.ClearList(true);

        var equipList = GetValidList(GameDataMng.UserInfo.userEquip);
        // When no items match, the list shows a tip, and the sorting, pooling and scrolling below
        // are skipped.
        if (equipList.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.MEI_YOU_FU_HE_ZHUANG_BEI, ScrollList, 0, false, " ");
            return;
        }
        equipList.Sort(Comparer);

        int index = 0;
        int initNodeCount = ScrollList.Count;
        // Six shared implementation slots. CreateOneNodes receives slot index % 6 by ref, so items
        // 0, 6, 12 and so on share one slot, and the call can fill a slot that is still empty.
        // Only the first six nodes get their Index set, to their position in the list.
        IUIListObject[] poolArray = new IUIListObject[6];
        int scrollPos = 0;
        foreach (var equipInfo in equipList)
        {
            T grid = CreateOneNodes(equipInfo, ref poolArray[index % poolArray.Length]);
            if (index < poolArray.Length)
            {
                grid.GetImplement().Index = ScrollList.Count;
            }
            ScrollList.AddProxyItem(grid);
            // The selected item is matched by ID, not by reference, so a rebuilt list still
            // scrolls to it. If nothing is selected or the item is not found, the list scrolls to
            // the first item.
            if (SelectCard != null) if (equipInfo.ID == SelectCard.ID) scrollPos = index;
            index++;
        }
        ScrollList.ScrollToItem(scrollPos, 1);
        // After scrolling, up to six nodes added in this pass are linked to their implementations,
        // starting from the count left after clearing and stopping early if the list holds fewer.
        index = initNodeCount;
        while (index < initNodeCount + poolArray.Length)
        {
            if (index >= ScrollList.Count) break;
            T grid =(T) ScrollList.GetItem(index);
            if (grid != null)
            {
                grid.LinktoImp();
            }
            index++;
        }

    }
    protected virtual void FanHuiCallback()
    {
        DestroySelf();
    }
}
