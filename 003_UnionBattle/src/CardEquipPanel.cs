/*
 * Lets the player view and change the gear worn by one card, shown as three rows in a scroll list.
 * Init must run before Start, because Start reads the stored card, start height and callback while
 * it builds the list. Each row opens a DressEquipPage. Confirming a choice sends an "equipWear"
 * request, and when the reply arrives the page closes and every row is redrawn from the user's
 * equipment data. GetEquipedEquip and SetEquipedEquip form the shared refresh path, and the
 * optional callback runs on every refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

internal class CardEquipPanel : MyPanelBase {
    /// <summary>
    /// Maps row index to the site number sent to the server: 0→1, 1→3, 2→2, so the second row sends
    /// site 3.
    /// </summary>
    private Dictionary<int, int> CntToSite = new Dictionary<int, int>();
    /// <summary>
    /// Maps row index to the heading text shown on that row.
    /// </summary>
    private Dictionary<int, string> ColToName = new Dictionary<int, string>();

    private OneCardInfo cardInfo;
    private UIScrollList scrollList;
    private float y_Start;
    private Action act;

    public CardEquipPanel() {
    }
    
    public void Init(OneCardInfo cardInfo, float y_Start = 78.23072f, Action act = null) {
        this.cardInfo = cardInfo;
        this.y_Start = y_Start;
        this.act = act;
    }

    public override void Start() {
        base.Start();
        CntToSite.Add(0, 1);
        CntToSite.Add(1, 3);
        CntToSite.Add(2, 2);
        ColToName.Add(0, MLString.WU_QI_LAN);
        ColToName.Add(1, MLString.FANG_JU_LAN);
        ColToName.Add(2, MLString.BAO_WU_LAN);
        PageBase curPageBase = PageBase.getParentPage(this.gameObject);
        // The list's lower bound is the page's bottom edge converted to local units.
        this.scrollList = curPageBase.CreateScrollList(this.gameObject, y_Start, curPageBase.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135f, true, 1.4f);
        SetEquipList();
        SetEquipedEquip(GetEquipedEquip());

        // Only the first item yielded by the user's equipment collection is used, whichever card
        // wears it. With no items at all, the guide step is skipped.
        OneEquipInfo equip = null;
        foreach(KeyValuePair<int, OneEquipInfo> pair in GameDataMng.UserInfo.userEquip) {
            equip = pair.Value;
            break;
        }
        if(equip == null) return;
        DressEquipNode node = null;
        // Picks the row in the same order as CntToSite (type 1 → row 0, type 3 → row 1, type 2 →
        // row 2), so a row's site number equals the equipment type it holds.
        switch(equip.Type) {
            case 1:
                node = this.scrollList.GetItem(0) as DressEquipNode;
                break;
            case 3:
                node = this.scrollList.GetItem(1) as DressEquipNode;
                break;
            case 2:
                node = this.scrollList.GetItem(2) as DressEquipNode;
                break;
            default:
                break;
        }
        GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Type, node.selectButton.Btn);
    }
    
    private void SetEquipList() {
        for(int i = 0; i < 3; i++) {
            // Each row is created empty; SetEquipedEquip fills in its item afterwards.
            DressEquipNode equipNode = ComUICtrl.CreateComponent<DressEquipNode>(null);
            // A copy of the loop index, so each row's closure keeps its own row. Capturing i would
            // make every row see 3 at click time, which is not a key in CntToSite.
            int tempInt = i;
            equipNode.Init(equipNode.EquipInfo, (OneEquipInfo equipInfo_C) => {
                DressEquipPage page = PagesRoot.CreatePage<DressEquipPage>(false);
                // The page gets the row's site number. The first callback confirms a choice; the
                // second closes the page without one.
                page.Init(equipInfo_C, CntToSite[tempInt], (OneEquipInfo equipInfo_S) => {
                    // The page stays open until the server replies. The reply body is not read;
                    // the rows are rebuilt from local data.
                    new WebRequest("userEquip", "equipWear", delegate(JsonData msg) {
                        GameObject.Destroy(page.gameObject);
                        SetEquipedEquip(GetEquipedEquip());
                    }, new string[] { "CardID", cardInfo.ID.ToString(), "EquipID", equipInfo_S.ID.ToString(), "Site" , CntToSite[tempInt].ToString()} );
                }, delegate() {
                    GameObject.Destroy(page.gameObject);
                    SetEquipedEquip(GetEquipedEquip());
                });
            }, ColToName[i], MLString.GEN_HUAN);
            scrollList.AddItem(equipNode);
        }
    }

    /// <summary>
    /// Collects the items worn by this card, keyed by OneEquipInfo.GetIndex of their type, and
    /// SetEquipedEquip treats that key as the row index. Two worn items with the same index make
    /// Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, OneEquipInfo> GetEquipedEquip() {
        Dictionary<int, OneEquipInfo> dic = new Dictionary<int, OneEquipInfo>();
        foreach ( KeyValuePair<int, OneEquipInfo> pair in GameDataMng.UserInfo.userEquip) {
            OneEquipInfo curEquip = pair.Value;
            if(curEquip.CardID == cardInfo.ID) {
                dic.Add(OneEquipInfo.GetIndex(curEquip.Type), curEquip);
            }
        }
        return dic;
    }

    private void SetEquipedEquip(Dictionary<int, OneEquipInfo> dic) {
        // The callback runs before the rows are redrawn, both on the first build and after each
        // change or cancel.
        if(this.act != null) {
            this.act();
        }
        for(int i = 0; i < scrollList.Count; i++) {
            DressEquipNode equipNode = scrollList.GetItem(i) as DressEquipNode;
            OneEquipInfo equipInfo = null;
            // A row with no entry receives null.
            dic.TryGetValue(i, out equipInfo);
            equipNode.Init(equipInfo);
        }
    }

    /// <summary>
    /// Picks the best gear for this card and wears it all in one request. Candidates are items that
    /// are not worn (Site 0) or that this card already wears; items on other cards are skipped.
    /// </summary>
    private void AutoBtnCallback() {
        List<OneEquipInfo> zhandaoList = new List<OneEquipInfo>();
        List<OneEquipInfo> dunpaiList = new List<OneEquipInfo>();
        List<OneEquipInfo> chunjianList = new List<OneEquipInfo>();
        foreach(KeyValuePair<int, OneEquipInfo> pair in GameDataMng.UserInfo.userEquip) {
            OneEquipInfo equipInfo = pair.Value;
            if(equipInfo.Site != 0 && equipInfo.CardID != this.cardInfo.ID) continue;
            if(equipInfo.Type == 1) {
                zhandaoList.Add(equipInfo);
            } else if(equipInfo.Type == 2) {
                chunjianList.Add(equipInfo);
            } else if(equipInfo.Type == 3) {
                dunpaiList.Add(equipInfo);
            }
        }
        // Sorting puts the highest Attribute first, so index 0 is the best item of each type.
        zhandaoList.Sort(SortCompare);
        dunpaiList.Sort(SortCompare);
        chunjianList.Sort(SortCompare);
        string idStrs = string.Empty;
        string siteStrs = string.Empty;
        // Up to two type-1 items go to sites 1 and 2, the best type-2 item to site 3 and the best
        // type-3 item to site 4. Example: type-1 ids 11 and 12, type-2 id 30 and no type-3 give
        // ids "11,12,30" and sites "1,2,3".
        for(int i = 0; i < 2; i++) {
            if(i >= zhandaoList.Count) {
                break;
            } else {
                idStrs += zhandaoList[i].ID + ",";
                siteStrs += (i + 1) + ",";
            }
        }
        if(chunjianList.Count != 0) {
            idStrs += chunjianList[0].ID + ",";
            siteStrs += "3,";
        }
        if(dunpaiList.Count != 0) {
            idStrs += dunpaiList[0].ID + ",";
            siteStrs += "4,";
        }
        // Removing the trailing commas keeps both strings aligned entry by entry.
        if(idStrs.EndsWith(",")) idStrs = idStrs.Remove(idStrs.Length - 1);
        if(siteStrs.EndsWith(",")) siteStrs = siteStrs.Remove(siteStrs.Length - 1);
        // With no candidate of any type, no request is sent.
        if(string.IsNullOrEmpty(idStrs)) return;

        // The reply is ignored, and the rows are not refreshed here.
        new WebRequest("userEquip", "equipWear", delegate(JsonData msg) {
        }, new string[] { "CardID", cardInfo.ID.ToString(), "EquipID", idStrs, "Site", siteStrs });
    }

    /// <summary>
    /// Orders items by descending Attribute. List.Sort is unstable, so items with equal values may
    /// come out in any order.
    /// </summary>
    private int SortCompare(OneEquipInfo equip_1, OneEquipInfo equip_2) {
        if(equip_1.Attribute < equip_2.Attribute) {
            return 1;
        } else if(equip_1.Attribute > equip_2.Attribute) {
            return -1;
        } else {
            return 0;
        }
    }
}
