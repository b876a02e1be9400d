/*
 * Lists the card fragments the player holds, two per row, built like EquipSuiPianPage but from
 * userCardShred and CardAllInfo. Entries whose card ID is not in CardAllInfo are dropped. The rest
 * are sorted by HuFuCompare, and each pair becomes a HuFuNode, with rows after the first four
 * deferred through addInitAction. A successful exchange in a node calls RequestAction, which opens
 * the animation page for that card and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

class HuFuPage : PageBase {
    private UIScrollList _scrollList;

    public HuFuPage() {

    }

    public override int BG_Top_Y {
        get {
            return MAIN_TOP;
        }
    }

    public override void Start() {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.HU_FU_YI_LAN, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnCardHome, FontSize.TITLE);
        _scrollList = CreateScrollList(89.84552f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135, true, 1.2f);

        CreatPageBG();
        CreatShredList();
    }

    private void CreatPageBG() {
        // 英雄战的绿色部分 横的长度 ,BG的长度
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, (MAIN_TOP + BG_Botton_Y) / 2 / UIManager.ScreenPos2LocalPos, 3), gbd_CommonBg.chose_BG);
    }

    /// <summary>
    /// 生成英雄碎片列表
    /// </summary>
    private void CreatShredList() {
        // Clearing is needed because RequestAction rebuilds the list after each exchange.
        _scrollList.ClearList(true);
        List<HuFuStu> list = new List<HuFuStu>();
        foreach (KeyValuePair<int, int> item in GameDataMng.UserInfo.userCardShred) {
            CardOrgAttr info;
            if(GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out info)){
                list.Add(new HuFuStu(info, item.Value));
            }
        }
        list.Sort(HuFuCompare);

        for (int i = 0; i < list.Count; i += 2) {
            // Copy of the index so each deferred closure keeps its own row start.
            int temp = i;
            Action action = () => {
                HuFuNode proxy = ComUICtrl.CreateComponent<HuFuNode>(transform, Vector3.zero);
                HuFuStu cardOnLeft = list[temp];
                HuFuStu cardOnRight = null;
                if (temp + 1 < list.Count) {
                    cardOnRight = list[temp + 1];
                }
                proxy.SetData(RequestAction, cardOnLeft, cardOnRight);
                _scrollList.AddItem(proxy.gameObject);
            };
            if (temp > 6) {
                addInitAction(action);
            } else {
                action();
            }
        }
    }

    /// <summary>
    /// Entries whose held count reaches CShred go first, then higher grade first, else 0. For
    /// example, a grade 3 card at 5/10 against a grade 1 card at 10/10 returns 1, so the ready
    /// grade 1 card is placed first.
    /// </summary>
    private int HuFuCompare(HuFuStu huFu1, HuFuStu huFu2) {
        int result = 0;
        CardOrgAttr info1 = huFu1.CardInfo;
        CardOrgAttr info2 = huFu2.CardInfo;
        if (huFu1.HoldNum < info1.CShred && huFu2.HoldNum >= info2.CShred) {
            result = 1;
        } else if (huFu1.HoldNum >= info1.CShred && huFu2.HoldNum < info2.CShred) {
            result = -1;
        } else if (info1.Grade < info2.Grade) {
            result = 1;
        } else if (info1.Grade > info2.Grade) {
            result = -1;
        }
        return result;
    }

    private void RequestAction(CardOrgAttr cardInfo) {
        CreatePage<HuFuHeChengAnimationPage>(false).SetData(cardInfo);
        // Rebuild so the list shows the updated fragment counts.
        CreatShredList();
    }
}
