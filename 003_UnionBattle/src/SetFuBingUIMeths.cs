/*
 * Builds a page that lists up to six cities of the selected area and lets the player spread item
 * 34 across the cities they hold. trapsInAreaCitys holds the counts as edited, and
 * trapsInAreaCitysOrg holds the counts from when the page opened. xianJingNum is a pool made of
 * the owned items plus the counts already placed, so getLeftFuBingNum gives the items still free.
 * Plus and minus clicks on each XianJingSettingControll come back through the two callbacks, which
 * update the counts, the label and the button states. On close, any change from the snapshot is
 * sent as one request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SetFuBingUIMeths : PageBase
{
    SpriteText leftFuBingNum;
    SpriteText leftFuBingNumValue;
    UIScrollEffectList trapList;
    /// <summary>
    /// Pool of item 34: the owned count plus every count already placed in the listed cities.
    /// Subtracting the placed counts gives what is still free.
    /// </summary>
    int xianJingNum = 0;
    public int CurSelectCityID {get; set;}
    
    List<XianJingSettingControll> fuBingControllList = new List<XianJingSettingControll>();
    /// <summary>
    /// Per-city counts as edited on this page, keyed by city ID. Only cities found in the user's
    /// own city table get an entry.
    /// </summary>
    Dictionary<int, int> trapsInAreaCitys = new Dictionary<int, int>();
    /// <summary>
    /// Snapshot of the counts at load. Save and DestroySelf compare against it to decide whether a
    /// request is needed.
    /// </summary>
    Dictionary<int, int> trapsInAreaCitysOrg = new Dictionary<int, int>();
    float ThisGameObjPosYoffset = -16;

    public override void Start()
    {
        base.Start();
        // The close button runs DestroySelf, so pending changes are sent when the page closes.
        ComUICtrl.CreateTitleWithCloseBtn(this.gameObject, new Vector3(0, 69.158f, BG_Z), MLString.SETFUBING_PROTECT_CITY, DestroySelf);

        leftFuBingNumValue = ComUICtrl.CreatText(this.gameObject, new Vector3(50, 57.06f , BG_Z), "TrapCount", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        Goblin.CreateSimple(leftFuBingNumValue.transform, new Vector3 (-4.2454f, 0.791f, -1f), "DaoJu/xianjing", null, GBE_Anchor.MiddleCenter).transform.localScale = new Vector3(0.25f, 0.25f, 0);
        ComUICtrl.CreatText(this.gameObject, new Vector3(-64.185f, 57.06f , BG_Z), "Desc", MLString.XIANJININFO, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        trapList = this.CreateScrollEffectList<UIScrollEffectList>(52.36f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "TrapList", 405f, true, 1.2f);
        SetCurCityInfo();

        CreatButtonInfo();
        // This runs after SetCurCityInfo because the free count depends on the pool and the
        // dictionaries. For example, 5 owned plus 2 placed gives a pool of 7 and the label shows
        // x5.
        leftFuBingNumValue.Text = "x" + getLeftFuBingNum().ToString();

        trapList.MoveFromRight(0.1f, 0.5f);
    }

    /// <summary>
    /// Free count is the pool minus every per-city count. It can drop below zero, which
    /// addButtunCallBack checks.
    /// </summary>
    private int getLeftFuBingNum()
    {
        int leftXianJingNum = xianJingNum;
        foreach (KeyValuePair<int, int> kp in this.trapsInAreaCitys)
        {
            leftXianJingNum -= kp.Value;
        }
        return leftXianJingNum;
    }

    private void SetCurCityInfo()
    {
        // TryGetValue sets xianJingNum to 0 when the user owns none of item 34.
        GameDataMng.UserInfo.userItem.TryGetValue(34, out xianJingNum);

        Dictionary<int, int> cityIDs = GameDataMng.GameInfo.AreaInfo[CurSelectCityID].AreaCityID;

        // At most six rows are built. cityIDs[i] looks up key i, so the keys must run from 0 to
        // Count-1 or the lookup throws.
        for (int i = 0; i < 6; i++)
        {
            if (i < cityIDs.Count)
            {
                TrapListItem city = ComUICtrl.CreateComponent<TrapListItem>(null, Vector3.zero);
                this.trapList.AddItem(city);
                city.cityPartCtrl.SetCityPartInfo(GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]], null, true);
                fuBingControllList.Add(city.trapSetCtrl);
                // Only cities the user holds get counts and callbacks. Other rows show the city
                // info with their trap control left unset.
                if (GameDataMng.UserInfo.citys.ContainsKey(GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID))
                {
                    trapsInAreaCitys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID] = GameDataMng.UserInfo.citys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID].
                    Ambush;
                    trapsInAreaCitysOrg[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID] = trapsInAreaCitys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID];

                    Action<int, XianJingSettingControll> addCallBack = null;
                    // When PentAll is zero or less, the plus callback only shows a tip and changes
                    // no count.
                    if (GameDataMng.UserInfo.citys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID].PentAll > 0)
                    {
                        addCallBack = addButtunCallBack;
                    }
                    else
                    {
                        addCallBack = (x,y) =>
                        {
                           Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                           tip.SetData(MLString.BU_NENG_SHE_ZHI_XIAN_JING, 2.5f);
                        };
                    }
                    city.trapSetCtrl.SetFuBingNum(cityIDs[i], GameDataMng.UserInfo.citys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID].Ambush, addCallBack, jianButtunCallBack);
                    // Minus is enabled only when the city already holds a positive count.
                    city.trapSetCtrl.JianBtn = GameDataMng.UserInfo.citys[GameDataMng.GameInfo.AreaCityInfo[cityIDs[i]].ID].Ambush > 0;
                }
            }
        }

        // Adds the placed counts back so xianJingNum becomes the full pool. For example, 4 owned
        // with 1 and 2 placed gives 7.
        foreach (var item in trapsInAreaCitys)
        {
            xianJingNum += item.Value;
        }
    }

    private void addButtunCallBack(int cityID, XianJingSettingControll fuBing)
    {
        try
        {
            if (getLeftFuBingNum() <= 0)
            {
                QuickGetFuBing();
                return;
            }
            // The pre-increment stores and shows the new count in one step. A city missing from
            // the dictionary throws KeyNotFoundException, which is caught below.
            fuBing.FuBingNumValue = (++trapsInAreaCitys[cityID]).ToString();
            fuBing.JianBtn = true;
            int itemNum = getLeftFuBingNum();
            leftFuBingNumValue.Text = "x" + itemNum.ToString();
            // With no free trap left the buy dialog opens before any count goes up.
            if (itemNum >= 0)
            {
                fuBing.JiaBtn = true;
            }
            else
            {
                QuickGetFuBing();
            }

            // Caps each city at 3 by disabling plus once the count reaches 3. This overrides the
            // JiaBtn value set just above.
            if (trapsInAreaCitys[cityID] >= 3)
            {
                fuBing.JiaBtn = false;
            }
            else
            {
                fuBing.JiaBtn = true;
            }

			// Refreshes the minus buttons on the other rows after this change.
			UpdateButState (cityID);
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("City ID is wrong!");
        }
    }

    private void jianButtunCallBack(int cityID, XianJingSettingControll fuBing)
    {
        try
        {
            // There is no lower-bound check here. The count stays non-negative only because minus
            // is disabled whenever a count reaches zero.
            fuBing.FuBingNumValue = (--trapsInAreaCitys[cityID]).ToString();
            fuBing.JiaBtn = true;
            leftFuBingNumValue.Text = "x" + getLeftFuBingNum().ToString();
            // Minus stays enabled only while the count is still positive.
            if (trapsInAreaCitys[cityID] > 0)
            {
                fuBing.JianBtn = true;
            }
            else
            {
                fuBing.JianBtn = false;
            }

            if (trapsInAreaCitys[cityID] >= 3)
            {
                fuBing.JiaBtn = false;
            }
            else
            {
                fuBing.JiaBtn = true;
            }

			UpdateButState (cityID);
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("City ID is wrong!");
        }
    }

    private void Save()
    {
        //检测当前设置与 界面初始设置是否有差别，有则发送请求
        foreach (KeyValuePair<int, int> kp in trapsInAreaCitys)
        {
            // The first difference sends the whole table in one request and returns. With no
            // difference, a tip is shown and the page closes.
            if (kp.Value != trapsInAreaCitysOrg[kp.Key])
            {
                SendWebRequest();
                return;
            }
        }

        //提示无更改
        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
        tip.SetData(MLString.XIAN_JING_SHE_ZHI_SHI_BAI, 2.5f);

        this.DestroySelf();
        return;
    }

    /// <summary>
    /// Joins all counts and all city IDs into two comma-separated strings in the same dictionary
    /// order, so position n in one matches position n in the other. For example, {101:2, 102:0}
    /// gives Nums "2,0" and IDs "101,102".
    /// </summary>
    private void SendWebRequest()
    {
        string numArray = string.Empty;
        string idArray = string.Empty;
        Dictionary<int, int>.Enumerator itr = trapsInAreaCitys.GetEnumerator();
        // The result of this first MoveNext is not checked. Both callers reach here only from
        // inside a loop over the dictionary, so it has at least one entry.
        itr.MoveNext();
        while (true)
        {
            var value = itr.Current;
            numArray += value.Value;
            idArray += value.Key;
            if (itr.MoveNext())
            {
                numArray += ",";
                idArray += ",";
            }
            else
            {
                break;
            }
        }
        // Sends item 34 with the joined counts, targeting cities. The reply goes to
        // ReqsetCallBack.
        new WebRequest("userItem", "useItem", ReqsetCallBack, "daojuID", 34.ToString(), "Nums", numArray, "Target", "city", "IDs", idArray);
    }

    private void ReqsetCallBack(LitJson.JsonData msg)
    {
        SetFuBingMsg info = GameDataMng.JsonToObject<SetFuBingMsg>(msg);

        // Only the exact string "Succeed" shows the success tip. Any other result shows nothing.
        if (info.result == "Succeed")
        {
            //提示设置成功
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(MLString.XIAN_JING_SHE_ZHI_CHENG_GONG, 2.5f);
        }
    }

    private void QuickGetFuBing()
    {
        // After the purchase dialog's callback, a new SetFuBingUIMeths opens for the same
        // CurSelectCityID, and its Start reloads the counts.
        Action<float> callBack = (x) =>
        {
            this.CreatePage<SetFuBingUIMeths>(true).CurSelectCityID = CurSelectCityID;
        };
        this.CreatePage<cQueRenPage>(true).SetData(GameDataMng.GameInfo.Item[34], DaojuPageType.Buy, callBack);
    }

    void CreatButtonInfo()
    {
    }

    /// <summary>
    /// Re-evaluates the minus button on every row except the given city, enabling each only while
    /// that city's count is positive.
    /// </summary>
    private void UpdateButState(int iStateID)
    {
        foreach (XianJingSettingControll fuBing in fuBingControllList)
        {
            if (fuBing.CityID == iStateID)
            {
                continue;
            }

            if (trapsInAreaCitys.ContainsKey(fuBing.CityID))
            {
                fuBing.JianBtn = trapsInAreaCitys[fuBing.CityID] > 0;
            }
        }
    }

    public void DestroySelf()
    {
        // Sends one request if any count differs from the snapshot. The page is destroyed either
        // way, right after sending and without waiting for the reply.
        foreach (KeyValuePair<int, int> kp in trapsInAreaCitys)
        {
            if (kp.Value != trapsInAreaCitysOrg[kp.Key])
            {
                SendWebRequest();
                UnityEngine.Object.Destroy(this.gameObject);
                return;
            }
        }

        UnityEngine.Object.Destroy(this.gameObject);
    }
}
