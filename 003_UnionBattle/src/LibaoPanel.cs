/*
 * Builds a scrolling list of the active gift packs: items with nonzero Status whose type is one of
 * the two VIP pack types, sorted by ascending ID, each wrapped in a LibaoItem. SetData must be
 * called before Start, since Start uses start, end and width to create the list and scrolls to
 * scrollTo after filling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class LibaoPanel : MyPanelBase
{
    public LibaoPanel() { }

    UIEffectList scrollList;
    float start, end, width, scrollTo;

    public void SetData(float start, float end, float width, float scrollTo = 0)
    {
        this.start = start;
        this.end = end;
        this.width = width;
        this.scrollTo = scrollTo;
    }

    public override void Start()
    {
        base.Start();
        scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(gameObject, start, end, "PageList", width, true, 1.2f);
        scrollList.transform.parent = transform;

        CreateLibaoItemList();
    }

    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, 30, 3f), gbd_CommonBg.chose_BG);
    }

    void CreateLibaoItemList()
    {
        // The list is cleared first, so rebuilding it never duplicates rows.
        scrollList.ClearList(true);

        //添加道具列表
        List<OneItemInfo> itemList = new List<OneItemInfo>();
        foreach (var kv in GameDataMng.GameInfo.Item)
        {
            OneItemInfo itemInfo = kv.Value;
            if (itemInfo.Status == 0
                || (itemInfo.Type != ItemType.VIP_LI_BAO && itemInfo.Type != ItemType.VIP_FU_DAI))
            {
                continue;
            }

            itemList.Add(itemInfo);
        }

        itemList.Sort(new ItemIdFirst());

        foreach (var itemInfo in itemList)
        {
            var tempItem = ComUICtrl.CreateComponent<LibaoItem>(transform, Vector3.zero);
            // The row's item data is set right after creation, before the row's own Start2 reads
            // it.
            tempItem.SetCardIDInfo(itemInfo);

            scrollList.AddItem(tempItem.gameObject);
        }

        // The scroll is restored only after all rows are added, so the saved position falls within
        // the full list.
        scrollList.ScrollListTo(scrollTo);

        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    class ItemIdFirst : Comparer<OneItemInfo>
    {
        public override int Compare(OneItemInfo x, OneItemInfo y)
        {
            // Items are ordered by ascending ID.
            return x.ID.CompareTo(y.ID);
        }
    }
}
