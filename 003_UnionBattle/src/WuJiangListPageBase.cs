/*
 * Abstract base for pages that list the player's cards, where T is the proxy type of each row.
 * Start applies the factory's filter and comparer, builds a title bar with sort and back buttons,
 * and asks the subclass for the scroll list. CreateList filters and sorts the user's cards, wraps
 * each in a row proxy and scrolls to the selected card. The sort button opens the filter page, and
 * confirming there rebuilds the list.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

/// <summary>
/// 泛型不能用多态吧，, 用的时候必须指定类型T
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class WuJiangListPageBase<T> : FilterAndTaxisProxy<OneCardInfo>
    where T : WuJiangNodeProxyBase
{
    protected UIEffectList ScrollList;
    protected OneCardInfo mSelectedCard;
    private WuJiangFilterAndTaxisFactory factory;

    protected WuJiangListPageBase() { }

    protected abstract UIEffectList CreateScrollList();
    protected abstract T CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp);

    protected virtual string Title
    {
        get { return string.Empty; }
    }

    protected virtual string RightText
    {
        get { return MLString.FAN_HUI; }
    }

    protected virtual Action RightButtonCallback
    {
        get { return FanHuiCallback; }
    }

    protected virtual string LeftText
    {
        get { return MLString.PAI_XU; }
    }

    /// <summary>
    /// shengjiang's sort button callback
    /// </summary>
    protected virtual Action LeftButtonCallback
    {
        get { return PaiXuCallback; }
    }

    protected virtual WuJiangFilterAndTaxisFactory Factory
    {
        get
        {
            // Created on first use, with this page as the data source.
            if (factory == null)
            {
                factory = new WuJiangFilterAndTaxisFactory(this);
            }
            return factory;
        }
    }

    public OneCardInfo SelectCard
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

    public override void Start()
    {
        base.Start();
        // Runs before any list is built, so the filter and Comparer are in place by then.
        Factory.SetFilterAndComparer();
        ComUICtrl.CreateTitle2(gameObject, -195f, Title, LeftText, LeftButtonCallback, RightText,
            RightButtonCallback);
        ScrollList = CreateScrollList();
    }

    private void PaiXuCallback()
    {
        WuJiangFilterAndTaxisPage filterAndTaxisPage = CreatePage<WuJiangFilterAndTaxisPage>();
        // Confirming rebuilds a cleared list, then runs the QueDingAct hook, then plays the
        // slide-in from the left.
        filterAndTaxisPage.Init(this, ()=>
        {
            CreateList(true);
            QueDingAct();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft);
        });
    }

    protected virtual void QueDingAct()
    {
        
    }

    protected virtual void CreateList(bool isClear = true)
    {
        if (isClear)
        {
            ScrollList.ClearList(true);
        }
        List<OneCardInfo> ar = GetValidList(GameDataMng.UserInfo.cards);

        if (ar.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.MEI_YOU_FU_HE_WU_JIANG, ScrollList);
            return;
        }

        ar.Sort(Comparer);
        int idx = 0;
        int scrollList_count = ScrollList.Count;
        // Only six row objects are kept: card idx reuses objects[idx % 6], so with 10 cards the
        // cards at idx 6 to 9 reuse the objects of cards 0 to 3.
        IUIListObject[] objects = new IUIListObject[6];
        int selectIndex = 0;
        foreach (var item in ar)
        {
            T t = CreateOneNodes(item, ref objects[idx % 6]);
            //贴图预先加载
            if (idx < 6)
                t.GetImplement().Index = ScrollList.Count;
            ScrollList.AddProxyItem(t);
            if (SelectCard != null && item.ID == SelectCard.ID)
                selectIndex = idx;
            idx++;
        }
        ScrollList.ScrollToItem(selectIndex, 1);
        // Links the first six or fewer of the newly added proxies, starting at the count from
        // before the adds; that start is nonzero only when the list was not cleared.
        idx = scrollList_count;
        for (; idx < scrollList_count + 6 && idx < ScrollList.Count; idx++)
        {
            T t = (T)ScrollList.GetItem(idx);
            if (t != null)
                t.LinktoImp();
        }
    }

    protected virtual void FanHuiCallback()
    {
        DestroySelf();
    }
}
