/*
 * Lists the level-gated free YuanBao rewards from MianFeiYuanBaoConfig in a scroll list, with one
 * row per entry keyed by level. A row's claim button works only if the reward is unclaimed and the
 * player's level is at least the key. A click calls GetJiangLi. On a "Succeed" response that opens
 * a BaoXiang popup, and closing it runs ExtraAction and moves the parent LingJiangPage to its
 * daily-sign panel. CheckClickNum reports the claimable count to callers outside the panel.
 */
using System;
using System.Collections.Generic;

using LitJson;

using UnityEngine;

internal class LevelAwardPanel
    : MyPanelBase
{
    public Action ExtraAction;
    
    private UIScrollList _list;
    
    /// <summary>
    /// Returns -1 for a null or empty config, and also when every entry is already received.
    /// Otherwise it counts unreceived entries whose Level is at most the player's level. For
    /// example, with levels 5, 10 and 20, only 5 received and player level 12, the result is 1.
    /// </summary>
    public static int CheckClickNum()
    {
        Dictionary<int, MianFeiYuanBaoInfo> mianFeiYuanBaoConfig = GameDataMng.UserInfo.MianFeiYuanBaoConfig;
        if (mianFeiYuanBaoConfig == null || mianFeiYuanBaoConfig.Count == 0)
        {
            return -1;
        }
        
        int nRet = 0;
        bool isEmpty = true;
        foreach (KeyValuePair<int, MianFeiYuanBaoInfo> info in mianFeiYuanBaoConfig)
        {
            if (info.Value.IsReceived == 0)
            {
                if (GameDataMng.UserInfo.Level >= info.Value.Level)
                {
                    nRet++;
                }
                
                isEmpty = false;
            }
        }
        
        if (isEmpty)
        {
            return -1;
        }
        
        return nRet;
    }
    
    
    public override void Start()
    {
        base.Start();

        PageBase parentPage = PageBase.getParentPage(base.gameObject);
        this._list = parentPage.CreateScrollList(
            base.gameObject, 65.9868f, parentPage.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135f);
        TexButton tempBtn = null;
        foreach (KeyValuePair<int, MianFeiYuanBaoInfo> item in GameDataMng.UserInfo.MianFeiYuanBaoConfig)
        {
            // Created without a parent and only attached to the scroll list at the end of the
            // iteration.
            UIListItemContainer uiItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin itemBg = Goblin.CreateSimple(uiItem.transform, Vector3.zero, "ListSource/liebiao_big");

            ComUICtrl.CreatText(itemBg.gameObject,
                                new Vector3(0, 11.13157f, -1f),
                                "name",
                                string.Format(MLString.LevelReward_Condition, item.Key),
                                Color.white,
                                FontSize.SML,
                                SpriteText.Anchor_Pos.Middle_Center,
                                SpriteText.Alignment_Type.Left,
                                100.0f); //说明
            // Entries with a YuanBao of 0 get no amount line.
            if (item.Value.YuanBao != 0)
            {
                ComUICtrl.CreatText(itemBg.gameObject,
                                    new Vector3(-53.6937f, -3.928802f, -1f),
                                    "Number",
                                    string.Format(MLString.LevelReward_KeHuoDe, item.Value.YuanBao),
                                    Color.white,
                                    FontSize.BETWEEN,
                                    SpriteText.Anchor_Pos.Left_Center,
                                    SpriteText.Alignment_Type.Left,
                                    100.0f); //数量
            }

            TexButton btn = ComUICtrl.CreateTexButton(itemBg.gameObject,
                                      new Vector3(43.28521f, -3.928802f, -2f),
                                      null,
                                      MLString.LING_QU,
                                      "CommonBtnUI/button_H",
                                      SpriteText.Anchor_Pos.Middle_Center,
                                      SpriteText.Alignment_Type.Middle,
                                      FontSize.None);
            // Keeps the first row's button so the guide step below can point at it.
            if (tempBtn == null)
            {
                tempBtn = btn;
            }
            
            // Marks a row as claimed by adding the stamp sprite, changing the label and disabling
            // the button. It is shared by already-received rows and by rows just claimed.
            Action btnDisable = () =>
                                {
                                    Goblin.CreateSimple(itemBg.transform, new Vector3(3.560784f, -2.619201f, -2), "JiangLi/over_txt");
                                    btn.Text = MLString.YI_LING_QU;
                                    btn.controlIsEnabled = false;
                                };
            if (item.Value.IsReceived != 0)
            {
                btnDisable();
            }
            else if (GameDataMng.UserInfo.Level >= item.Key)
            {
                KeyValuePair<int, MianFeiYuanBaoInfo> tempItem = item;
                // The handler captures this iteration's key and amount and sends that reward to
                // GetJiangLi.
                btn.ButtonCallBack = () =>
                                     {
                                         this.GetJiangLi(tempItem.Key, new bagReward { YuanBao = tempItem.Value.YuanBao });
                                         // The row is marked claimed as soon as the request is
                                         // sent, without waiting for the server response.
                                         btnDisable();
                                     };
            }
            else
            {
                // If the level is too low, the button is disabled and has no handler.
                btn.controlIsEnabled = false;
            }

            this._list.AddItem(uiItem);
        }

        if (GuidePage.isGuiding)
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.GetGold, tempBtn.Btn);
        }
    }

    private void GetJiangLi(int key, bagReward reward)
    {
        WebRequestHelper.AwardJiangli(
            key,
            msg =>
            {
                // The popup appears only when the result is "Succeed". Any other result does
                // nothing here.
                if ((string)msg["result"] == "Succeed")
                {
                    MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -37)).SetData(reward,
                                                                                                       () =>
                                                                                                       {
                                                                                                           // After the popup closes, ExtraAction runs first,
                                                                                                           // then the parent page, cast to LingJiangPage, is
                                                                                                           // sent on to the daily-sign panel.
                                                                                                           this.ExtraAction.Invoke();
                                                                                                           (PageBase.getParentPage(this.gameObject) as LingJiangPage).GuideToDailySignPanel();
                                                                                                       });
                }
            });
    }
}
