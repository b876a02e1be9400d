/*
 * Friend-invite page that lists players as TuiJianHaoYouListObject rows, searches players by name
 * and binds another user's invite code. Server recommendations and search results both replace
 * showRecommendFriends and rebuild the scroll list through createFriendsList. That list always
 * ends with a refresh button that asks for recommendations again. The invite-code buttons appear
 * only when DisableYaoQing() is false, and bindInviteCode checks a typed code locally before any
 * request is sent.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class YaoQingPage : HaoYouBasePage {
    /// <summary>
    /// Must agree with the {8} count in kCodeRegex, since the length check and the regex together
    /// decide whether a code is valid.
    /// </summary>
    private const int kCodeNum = 8;

    /// <summary>
    /// Keyed by int as parsed from the server's UserList; only the values are used when rows are
    /// built.
    /// </summary>
    public Dictionary<int,FriendsInviteInfo> showRecommendFriends = new Dictionary<int, FriendsInviteInfo>();

    /// <summary>
    /// Not anchored, so on its own it would match eight characters inside a longer string. It is
    /// used only after the length is known to be exactly kCodeNum, which makes the match cover the
    /// whole code.
    /// </summary>
    Regex kCodeRegex = new Regex("[0-9A-Za-z]{8}");

    public YaoQingPage()
    { }

    public override void Start()
    {        
        base.Start();

        //title
        ComUICtrl.CreateTitle2(gameObject,-200, MLString.INVITE_FRIEND, "", null,
            MLString.FAN_HUI, () => {
            Destroy(gameObject);
        }, FontSize.TITLE);

        // The search button opens an input box whose text goes straight to searchFriend, where all
        // checks happen.
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-50, 80, -200), "HaoYou/ico_chazhao",()=> {
            ComUICtrl.CreateInputBox(gameObject, MLString.Tip, MLString.SHU_RU_HAO_YOU_NAME, MLString.ChaZhao, (name) => {
                searchFriend (name);
            });
        });
        if (!GameConfig.DisableYaoQing()) {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(-22, 80, -200), "HaoYou/ico_yaoqingma", () => {
                CreatePage<YaoQingMaPage>(false);
            });
        }
        if (!GameConfig.DisableYaoQing()) {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(10, 80, -200), "HaoYou/ico_bangding", () => {
                ComUICtrl.CreateInputBox(gameObject, MLString.Tip, MLString.YaoQingMa_BangDingYaoQingMa, MLString.YAN_ZHENG, (inviteCode) => {
                    bindInviteCode(inviteCode);
                });
            });
        }

        scrollList = CreateScrollList(58, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list",140,true,1.2f);   

        // The recommendation request goes out before the info bar is built, and rows are added
        // only when the reply arrives.
        requestFriendsList();

        XinXiTiao();

        GuidePage.CheckGuide(null, GuidePage.GuideType.Friend_InviteDesc, null, null);
    }

    void XinXiTiao()
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 63.1497f, -200), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        txtHaoyou = ComUICtrl.CreatText(bg.gameObject, new Vector3(-35, 0, -201), "haoyoushu", string.Empty, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0,true);
        txtZuijiu = ComUICtrl.CreatText(bg.gameObject, new Vector3(35, 0, -201), "zuijiudu", string.Empty, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        updateTexts();
    }

    void requestFriendsList()
    {
        WebRequestHelper.GetInviteFriendList(requestFriendsListCallback);
    }

    void requestFriendsListCallback(LitJson.JsonData msg)
    {
        // Replaces the whole set with the server's UserList, dropping any earlier search results.
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);
        createFriendsList();
    }

    void searchFriend(string name)
    {
        if(string.IsNullOrEmpty(name))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.QING_SHU_RU_NICKNAME, 2.5f);
            return;
        }
        // Only an exact, case-sensitive match with one's own nickname is refused locally.
        if(name == GameDataMng.UserInfo.NickName)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.BuNengChaZhaoZiJi, 2.5f);
            return;
        }
        WebRequestHelper.SearchPlayerByName(name, searchCallback);
    }

    void searchCallback(LitJson.JsonData msg)
    {
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);
        // An empty search result leaves the previous rows on screen, because the list is rebuilt
        // only when players were found.
        if(showRecommendFriends.Count == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.WEI_ZHAO_DAO_WAN_JIA, 2.5f);
        }
        else
        {
            createFriendsList();
        }
    }

    void createFriendsList()
    {
        // Clearing first keeps repeated refreshes and searches from stacking rows.
        if (scrollList != null)
            scrollList.ClearList(true);
        if (showRecommendFriends != null && showRecommendFriends.Count > 0)
        {
            foreach (KeyValuePair<int, FriendsInviteInfo> pair in showRecommendFriends)
            {
                TuiJianHaoYouListObject tuiJianItem = ComUICtrl.CreateComponent<TuiJianHaoYouListObject>(transform, Vector3.zero);
                tuiJianItem.SetPlayerInfo(pair.Value);
                scrollList.AddItem(tuiJianItem);
            }
        }else
        {
            // With no players, a placeholder tip takes the list's place, and the refresh button
            // below is still added.
            ComUICtrl.CreatListNoItemTip(MLString.YAO_QING_HAO_YOU_NOITEM, scrollList, 0f, false, " ", null);
        }

        //刷新列表

        UIListItemContainer uc = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0, 0, 0));

        ComUICtrl.CreatBlackBg(uc.gameObject, Vector3.zero, 20f, 4f,0,false);

        // Refresh calls requestFriendsList, so after a search it brings back the recommendations
        // rather than repeating the search.
        TexButton btnbu = ComUICtrl.CreateTexButton(uc.gameObject, new Vector3(0, 0, -205),
            requestFriendsList, MLString.SHUA_XIN_LIE_BIAO,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        uc.AddChild(btnbu.Btn.gameObject);
        scrollList.AddItem(uc.gameObject);
    }

    void bindInviteCode(string inviteCode) {
        // The code is upper-cased before every check and before sending. Checks run in order
        // (empty, length, characters, own code), and the first one that fails shows its tip and
        // stops.
        inviteCode = inviteCode.ToUpper();
        if (string.IsNullOrEmpty(inviteCode)) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_ERROR_EMPTY, 2.5f);
            return;
        }
        if (inviteCode.Length != kCodeNum) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.INVITATION_CODE_ERROR_NUM, kCodeNum), 2.5f);
            return;
        }

        if(!kCodeRegex.IsMatch(inviteCode)) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_ERROR_FORMAT, 2.5f);
            return;
        }

        if (inviteCode.Equals(GameDataMng.UserInfo.InviteCode)) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_ERROR_BINDSELF, 2.5f);
            return;
        }

        WebRequestHelper.BindInviteCode(inviteCode, bindCallback);
    }

    void bindCallback(LitJson.JsonData msg) {
        if ((string)msg["result"] == "no_code") {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_ERROR_ABSENT, 2.5f);
        }
        else if ((string)msg["result"] == "Succeed") {
            // On success, RewardID indexes BagReward, and that reward's text appears on a new line
            // under the success message. Results other than the three handled here show nothing.
            string rewardStr = bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[(int)msg["RewardID"]]);
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_BIND_SUCCESS + "\n" + rewardStr, 2.5f);
        }
        else if (((string)msg["result"]).Equals("Failure")) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.INVITATION_CODE_HAD_BIND, 2.5f);
        }
    }

}
