/*
 * Lists the equipment fragments the player holds, two per scroll row, with a back button to the
 * card home. CreatShredList joins the held counts with the equipment config and drops unknown or
 * grade-0 entries. It sorts combinable fragments first, then by ascending ID, and builds one
 * EquipSuiPianNode per pair. The first four rows are built at once and the rest are deferred
 * through addInitAction. When a node reports a combine, RequestAction opens the combine animation
 * page and rebuilds the list from the updated data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class EquipSuiPianPage : PageBase {
    private UIScrollList _scrollList;

    public EquipSuiPianPage() { }

    public override int BG_Top_Y {
        get {
            return MAIN_TOP;
        }
    }

    public override void Start() {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.SUIPIAN_YILAN, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnCardHome, FontSize.TITLE);
        _scrollList = CreateScrollList(89.84552f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135, true, 1.2f);

        CreatPageBG();
        CreatShredList();
    }

    private void CreatPageBG() {
        // 英雄战的绿色部分 横的长度 ,BG的长度
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, (MAIN_TOP + BG_Botton_Y) / 2 / UIManager.ScreenPos2LocalPos, 3), gbd_CommonBg.chose_BG);
    }

    /// <summary>
    /// 生成装备碎片列表
    /// </summary>
    private void CreatShredList() {
        // Clearing is needed because RequestAction calls this again to rebuild the list.
        _scrollList.ClearList(true);
        List<EquipSuiPianStu> list = new List<EquipSuiPianStu>();
        foreach (KeyValuePair<int, int> item in GameDataMng.UserInfo.EquipScrap) {
            EquipOrgAttr info;
            if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out info) && info.Grade > 0) {//去除0级的装备
                list.Add(new EquipSuiPianStu(info, item.Value));
            }
        }
        // Combinable fragments come before those that are not; ties are ordered by ascending
        // equipment ID.
        list.Sort((suiPian1, suiPian2) => { 
            if(suiPian1.CanCombine() && suiPian2.CanCombine() == false) {
                return -1;
            }
            if(suiPian1.CanCombine() == false && suiPian2.CanCombine())
            {
                return 1;
            }
            return suiPian1.EquipInfo.ID - suiPian2.EquipInfo.ID;
        });

        for (int j = 0; j < list.Count; j += 2) {
            // Copy of the loop index so each deferred closure keeps its own row start instead of
            // the final value of j.
            int temp = j;
            Action action = () => {
                EquipSuiPianNode proxy = ComUICtrl.CreateComponent<EquipSuiPianNode>(transform, Vector3.zero);
                EquipSuiPianStu left = list[temp];
                EquipSuiPianStu right = null;
                // With an odd count the last row gets a null right side.
                if (temp + 1 < list.Count) {
                    right = list[temp + 1];
                }
                proxy.SetData(RequestAction, left, right);
                _scrollList.AddItem(proxy.gameObject);
            };
            // Row starts 0, 2, 4 and 6 are built now; from 8 on they go to addInitAction.
            if (temp > 6) {
                addInitAction(action);
            } else {
                action();
            }
        }
    }

    private void RequestAction(EquipOrgAttr cardInfo) {
        CreatePage<HuFuHeChengAnimationPage>(false).SetData(cardInfo);
        CreatShredList();
    }
}
