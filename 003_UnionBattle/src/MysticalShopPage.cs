/*
 * Builds a shop page that shows a refresh countdown, two item counts and a scrolling list of goods
 * cached in GameDataMng.UserInfo.MysticalShopGoods. Start lays out the widgets, then either asks
 * the server for goods or renders the cached dictionary directly. Every request goes through
 * WebRequestHelper with callback, which stores the returned "goods" and rebuilds the list through
 * addGoods; isReflesh, set just before each request, decides whether callback first pops a success
 * tip. Update polls MysticalShopCtime every frame, fetching goods once it reaches zero and
 * otherwise redrawing the countdown, and refreshes the counts when UserInfo reports a change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class MysticalShopPage : PageBase
{
    private SpriteText txtCountdown;
    private SpriteText txtHunYuNum;
    private SpriteText txtShuaXinFuNum;
    private UIEffectList scrollList;

    /// <summary>
    /// Read by callback to decide whether to show the success tip; only Start's fetch of missing
    /// goods sets it false.
    /// </summary>
    private bool isReflesh = false;
    /// <summary>
    /// Keeps Update from sending a new request every frame while the countdown sits at or below
    /// zero; callback clears it.
    /// </summary>
    private bool isRequesting = false;
	
	/// <summary>
	/// Static, so the change marker that CheckValueChanged updates by ref is shared by every
	/// instance of the page.
	/// </summary>
	public static int userinfo_change = 0;
	
    public override int BG_Top_Y
    {
        get { return PageBase.MAIN_TOP; }
    }

    /// <summary>
    /// Returns 1 only when the player's level has reached RefineUnlockLv and the countdown is at or
    /// below zero, otherwise 0; e.g. level 30, unlock level 25, countdown 0 gives 1.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
            return 0;

        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
            return 1;

        return 0;
    }

    public override void Start()
    {
        base.Start();

        Goblin goblin = Goblin.CreateSimple(this.transform, new Vector3(-76.29306f, 77.46443f, -220f), "Cards/lvhou", new Rect(0f, 0f, 256f, 156f), GBE_Anchor.BottomLeft);
        goblin.transform.localScale = new Vector3(1.3f, 1.3f, 1f);

        ComUICtrl.CreateImageButton(base.gameObject, new Vector3(50.10164f, 71.3391f, -220f), "CommonBtnUI/small_botton", MainMenuMeths.Inst.GotoLianHuaLu,
            MLString.LianHua, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);

        Goblin.CreateSimple(base.transform, new Vector3(14.96431f, 56.98197f, -210f), "Union/Battle/signup_txt_bg", null, GBE_Anchor.BottomCenter);

        txtCountdown = ComUICtrl.CreatText(base.gameObject, new Vector3(27.03967f, 60.64585f, -220f), "countdown", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        txtCountdown.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        SpriteText sptxt = ComUICtrl.CreatText(base.gameObject, new Vector3(27.03967f, 54.30497f, -220f), "cd_tip", MLString.ShenMiShangDian_ShuaXin_TiShi, Color.white, FontSize.SHI,
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(base.gameObject, new Vector3(-8.334102f, 44.71884f, -220f), "hunyu", MLString.HunYu, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        txtHunYuNum = ComUICtrl.CreatText(base.gameObject, new Vector3(22.10139f, 44.71884f, -220f), "hunyu_num", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(base.gameObject, new Vector3(-8.334102f, 38.53986f, -220f), "shuaxinfu", MLString.ShuaXinFu, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        txtShuaXinFuNum = ComUICtrl.CreatText(base.gameObject, new Vector3(22.10139f, 38.53986f, -220f), "shuaxinfu_num", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        updateNum();

        ComUICtrl.CreateTexButton(base.gameObject, new Vector3(43.33754f, 41.46698f, -220f), delegate
        {
            reflesh();
        }, MLString.SHOU_DONG_SHUA_XIN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		
        scrollList = base.CreateScrollEffectList<UIEffectList>(35, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 420f);
        scrollList.spacingAtEnds = false;
        scrollList.transform.parent = transform;

        // Expired countdown fetches new goods with the tip; a missing cache fetches silently;
        // otherwise cached goods are shown without any request.
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
        {
            isReflesh = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else if (GameDataMng.UserInfo.MysticalShopGoods == null)
        {
            isReflesh = false;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else
            addGoods();
    }

    private void addGoods()
    {
        // Clearing first keeps repeated rebuilds from callback from stacking duplicate rows.
        scrollList.ClearList(true);
        Dictionary<int, MysticalShopGoodInfo> dic = GameDataMng.UserInfo.MysticalShopGoods;
        // A null dictionary gives a count of 0, so the list stays empty after the clear.
        int count = dic == null ? 0 : dic.Count;
        // Keys are read as 0 to Count-1; a missing index is logged and skipped and a higher key is
        // never shown, e.g. keys {0, 2} show 0, log 1 and never reach 2.
        for (int i = 0; i < count; i++)
        {
            if (!dic.ContainsKey(i))
            {
                MyDebug.Log("goods not exist: no is " + i);
                continue;
            }
            MysticalShopGoodInfo goodData = dic[i];
            MysticalShopItem item = ComUICtrl.CreateComponent<MysticalShopItem>(base.transform, new Vector3(0, 0, -2));
            item.setGoodInfo(goodData);
            scrollList.AddItem(item.gameObject);
        }
    }

    private void callback(JsonData data)
    {
        isRequesting = false;
        if (isReflesh)
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
            tip.SetData(MLString.ShuaXinChengGong, 2.5f);
        }
        if (data.ContainsKey("goods"))
        {
            // On a parse failure the exception is logged and the previous MysticalShopGoods stays
            // in place.
            try
            {
                GameDataMng.UserInfo.MysticalShopGoods = GameDataMng.JsonToObject<Dictionary<int, MysticalShopGoodInfo>>(data["goods"]);
            }
            catch (Exception exc)
            {
                MyDebug.LogError(exc.ToString());
            }

        }
        else
            MyDebug.LogError("no goods");

        // Runs even when "goods" is absent or failed to parse, so the list is redrawn from
        // whatever is cached.
        addGoods();
    }

    /// <summary>
    /// Chooses the refresh path: an expired countdown fetches normally; otherwise the count under
    /// key 38 is spent if above zero, then YuanBao of at least 20 asks for confirmation, and
    /// anything less offers recharge.
    /// </summary>
    private void reflesh()
    {
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
        {
            isReflesh = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else
        {
            int refleshFu = 0;
            // An absent key leaves refleshFu at 0, so the YuanBao checks decide.
            GameDataMng.UserInfo.userItem.TryGetValue(38, out refleshFu);
            if (refleshFu > 0)
            {
                isReflesh = true;
                WebRequestHelper.RefleshMysticalShopGoods(callback);
            }
            else if (GameDataMng.UserInfo.YuanBao >= 20)
            {
                ComUICtrl.CreateDialog(base.gameObject, MLString.ShenMiShangDian_ShuaXinQueRen, MLString.QUE_DING, delegate()
                {
                    isReflesh = true;
                    WebRequestHelper.RefleshMysticalShopGoods(callback);
                }, null, null, -501, false);
            }
            else
            {
                ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.CHONG_ZHI, delegate()
                {
                    MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu);
                }, MLString.QU_XIAO, null, -501, false);
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0 && !isRequesting)
        {
            isReflesh = true;
            isRequesting = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }

        else
        {
            // The cast to int drops any fractional part before the time string is formatted.
            string timestr = MyTime.GetTimeStr((int)GameDataMng.UserInfo.MysticalShopCtime);
            txtCountdown.Text = string.Format(MLString.ShenMiShangDian_ShuaXin, timestr);
        }
		
		// updateNum runs only when CheckValueChanged returns true for the shared marker, not every
		// frame.
		if(GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
		{
			updateNum();
		}
    }

    private void updateNum()
    {
        Dictionary<int, int> dic = GameDataMng.UserInfo.userItem;
        int hunyu = 0, shuaxinfu = 0;

        // Absent keys leave the counts at 0, so the labels show "0".
        dic.TryGetValue(37, out hunyu);
        dic.TryGetValue(38, out shuaxinfu);

        txtHunYuNum.Text = hunyu.ToString();
        txtShuaXinFuNum.Text = shuaxinfu.ToString();
    }
}
