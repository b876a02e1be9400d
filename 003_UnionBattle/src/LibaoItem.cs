/*
 * Shows one gift-pack row: a price label, then a button chosen by pack type, the user's VIP level
 * and how many of the pack the user holds. SetCardIDInfo must set itemInfo before Start2 runs,
 * because Start2 reads it. Buying checks the balance and calls BuyLibao. A "Succeed" result then
 * triggers BuyLibaoConfirm, and that response opens a BaoXiang reward panel whose close action
 * passes the list's scroll position to MainMenuMeths.Inst.SetLibao.
 */
using LitJson;
using UnityEngine;

public class LibaoItem : DaoJuNodeBase
{
    public LibaoItem() { }

    public override void Start2()
    {
        base.Start2();

        string tempStr = string.Empty;
        // A currency price takes precedence over a gold price. When neither is positive, the label
        // text stays empty.
        if (itemInfo.Price > 0)
        {
            tempStr = string.Format(MLString.JiaGe, "[#ffff00]" + itemInfo.Price, "[#FFFFFF]" + MLString.YUAN_BAO);
        }
        else if (itemInfo.GoldPrice > 0)
        {
            tempStr = string.Format(MLString.JiaGe, "[#ffff00]" + itemInfo.GoldPrice, "[#FFFFFF]" + MLString.TONG_QIAN);
        }
        var jiage = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(x1, y2, -1f), "Price", tempStr, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
            100f, 0, true);
        int tempCount;
        // An item with no entry in userItem counts as zero held.
        if (!GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out tempCount))
        {
            tempCount = 0;
        }

        if (itemInfo.Type == ItemType.VIP_LI_BAO)
        {
            VipInfo vip = GameDataMng.UserInfo.getVipInfo(false);
            int vipLevel = vip.Level;

            if (itemInfo.VipBuyLv > vipLevel) //Vip不够
            {
                createVipNotEnoughButton(itemInfo.VipBuyLv);
            }
            else if (tempCount == 1) //已经拥有
            {
                createAlreadyHasButton();
            }
            else
            {
                createBuyButton();
            }
        }
        else if (itemInfo.Type == ItemType.VIP_FU_DAI)
        {
            VipInfo vip = GameDataMng.UserInfo.getVipInfo(false);
            int vipLevel = vip.Level;

            if (itemInfo.VipBuyLv > vipLevel) //Vip不够
            {
                createVipNotEnoughButton(itemInfo.VipBuyLv);
            }
            else
            {
                var createBuyButton = this.createBuyButton();
                // Params acts as the purchase limit. The remaining count is Params minus the count
                // held: with Params 3 and 1 held, 2 is shown in green. At or above the limit, the
                // button is disabled and 0 is shown in red.
                if (tempCount >= itemInfo.Params)
                {
                    createBuyButton.controlIsEnabled = false;
                    var limitString = string.Format(MLString.JinriKeGoumaiCishu, "[#ff0000]0[#ffffff]");
                    ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-61.56722f, -15.35297f, 0f), "HasNum", limitString,
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);
                }
                else
                {
                    var buyMoreTimes = itemInfo.Params - tempCount;
                    var limitString = string.Format(MLString.JinriKeGoumaiCishu, "[#81fa40]" + buyMoreTimes + "[#ffffff]");
                    ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-61.56722f, -15.35297f, 0f), "HasNum", limitString,
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);
                }
            }
        }
    }

    TexButton createBuyButton()
    {
        TexButton tempBtn = ComUICtrl.CreateTexButton(GB_BG.gameObject,
                btnPos, () => { buyButtonCallback(); },
                MLString.GOU_MAI, "CommonBtnUI/button_H");

        return tempBtn;
    }

    void buyCallback(JsonData data)
    {
        string result = string.Empty;
        // A missing or non-string result leaves result empty, so the confirm request is skipped
        // instead of throwing.
        try
        {
            result = (string)data["result"];
        }
        catch { }

        if (result.Equals("Succeed"))
        {
            // The confirm step is the second request of the purchase; its response is handled by
            // useCallback.
            WebRequestHelper.BuyLibaoConfirm(itemInfo.ID, GameDataMng.UserInfo.ID, useCallback, 1);
        }
    }

    void useCallback(JsonData data)
    {
        try
        {
            // Any exception while building the reward panel is swallowed, so a malformed response
            // simply shows nothing.
            var tempPage = MyPanelBase.CreatePanel<BaoXiang>(PageBase.GetParent<LibaoPanel>(gameObject).transform, new Vector3(0f, 0f, -365f));
            var tempBag = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"], true);

            tempPage.SetData(tempBag, () => { MainMenuMeths.Inst.SetLibao(this.GetScrollList().ScrollPosition); });
        }
        catch
        {
        }
    }

    void createAlreadyHasButton()
    {
        var tempBtn = ComUICtrl.CreateTexButton(GB_BG.gameObject,
                btnPos, null,
                MLString.Yiyongyou, "CommonBtnUI/button_H");

        // The owned button has no callback and is also disabled.
        tempBtn.controlIsEnabled = false;
    }

    void createVipNotEnoughButton(int vipLevel)
    {
        ComUICtrl.CreateTexButton(GB_BG.gameObject,
                btnPos, () => { MainMenuMeths.Inst.SetBtnVipPage(false); },
                string.Format(MLString.Goumai_XuyaoVIP, vipLevel), "CommonBtnUI/button_H");
    }

    public void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
    }

    void buyButtonCallback()
    {
        //判断是否足够
        if (itemInfo.Price > 0) //货币
        {
            // The balance is compared with the full price, with no discount applied. A gold
            // shortfall shows a tip for 2.5 seconds instead of a recharge dialog.
            if (GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
            {
                WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
                {
                    MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing);
                });
            }
        }
        else if (itemInfo.GoldPrice > 0) //铜钱
        {
            if (GameDataMng.UserInfo.Gold >= itemInfo.GoldPrice)
            {
                WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.YIN_LIANG_BU_ZU, 2.5f);
            }
        }
    }
}
